/*
 * Handles the "@GRC" command: it checks that a sent message names a valid reply-command slot, and
 * it builds a reply string from the data stored in that slot. The two table setup methods register
 * these handlers with the base class, which keys them by pattern: PROCESS_DEFAULT for checking and
 * RETURN_DEFAULT for reply building. Both handlers read the slot count from NumberOfReplyCommand
 * in the unit's command-edit spec. The reply builder repeats the range check, but it throws
 * instead of returning an error code, so it expects a message that the checking step would accept.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GeneralPurpose;
using System.Windows.Forms;

namespace CmdEditProgram
{
    /// <summary>處理固定의 GetReplyCommand에 대한 커맨드 테이블
    /// </summary>
    class ServerCommandTableGetReplyCommand : ServerCommandTable<PatternGetReplyCommand>
    {
        #region メソッド

        /// <summary>
        /// コマンド毎の処理テーブルを初期化
        /// </summary>
        protected override void SetTableProcessForCommand()
        {
            // A new dictionary is created on every call, so the table holds only the single entry
            // added below.
            this.TableGetUnitDataFromCommand1 = new Dictionary<PatternGetReplyCommand, Func<string, UnitData, ErrorCode>>();
            
			Func<string, UnitData, ErrorCode> handleGetUnitDataFromCommand = new Func<string, UnitData, ErrorCode>(this.GetUnitDataFromCommand);

            // This is the only pattern key, so all processing for this command goes through
            // GetUnitDataFromCommand.
            this.TableGetUnitDataFromCommand1.Add(PatternGetReplyCommand.PROCESS_DEFAULT, handleGetUnitDataFromCommand);
        }

        /// <summary>
        /// コマンド毎の送信・受信・戻り値コマンド生成テーブルを初期化
        /// </summary>
        protected override void SetTableGetReceiveCommandFromUnitData()
        {
            this.TableGetReceiveCommandFromUnitData1 = new Dictionary<PatternGetReplyCommand, Func<string, UnitData, string>>();

            Func<string, UnitData, string> handleGetReceiveCommandFromUnitData = new Func<string, UnitData, string>(this.GetReceiveCommandFromUnitData);

            this.TableGetReceiveCommandFromUnitData1.Add(PatternGetReplyCommand.RETURN_DEFAULT, handleGetReceiveCommandFromUnitData);
        }

        #region 送信コマンド生成処理

        /// <summary>
        /// 送信コマンドからUnitDataを生成する
        /// </summary>
        /// <param name="message">コマンド</param>
        /// <param name="unitData"></param>
        /// <returns></returns>
        public ErrorCode GetUnitDataFromCommand(string message,UnitData unitData)
        {
			string[] word = new string[128];
			// The count that mGetParamString returns is not checked here, so only the first word
			// matters; anything after it is not rejected.
			StringFormat.mGetParamString(message, ref word, true);

			//返信コマンド番号チェック
			int outIntreplyCmd;
			// A missing or non-numeric first word fails TryParse and gives PARAMETER_ERROR.
			if (!int.TryParse(word[0], out outIntreplyCmd))
			{
				return ErrorCode.PARAMETER_ERROR;
			}

			int idMax = unitData.UnitProduct.UnitSpecifications.CommandEditSpec.NumberOfReplyCommand;
			// Slot numbers are 1-based: with NumberOfReplyCommand = 8, values 1 to 8 pass, while 0
			// and 9 are rejected.
			if (outIntreplyCmd < 1 || idMax < outIntreplyCmd)
			{
				//範囲外シーケンスエラーが発生しました。
				return ErrorCode.PARAMETER_ERROR;
			}

			// Nothing in unitData is changed; this handler only validates.
			return ErrorCode.NORMAL;
        }

		/// <summary>
		/// 受信コマンドを生成する
		/// </summary>
		/// <param name="message">コマンド</param>
		/// <param name="unitData">機種固有データ</param>
		/// <returns>エラーフラグ</returns>
		public string GetReceiveCommandFromUnitData(string sendCommand, UnitData unitData)
		{
			string message = "@GRC,";

			//送信コマンドから、返信コマンド番号を取得する
			string[] sendCommandWord = new string[128];
			StringFormat.mGetParamString(sendCommand, ref sendCommandWord, true);
			// Convert.ToInt32 throws FormatException for non-numeric text, while a null word
			// becomes 0 and is then caught by the range check.
			int replyCmdnum = System.Convert.ToInt32(sendCommandWord[0]);
			int idMax = unitData.UnitProduct.UnitSpecifications.CommandEditSpec.NumberOfReplyCommand;
			if (replyCmdnum < 1 || idMax < replyCmdnum)
			{
				throw new ArgumentOutOfRangeException(nameof(sendCommand));
			}
			// Turns the 1-based slot number into a 0-based index into UnitReplyCommand, so slot 3
			// reads index 2.
			int replyCmd = replyCmdnum-1;

			message += replyCmdnum.ToString();

            string local_Judge = unitData.UnitReplyCommand[replyCmd].Judge.ToString();
            string local_CommandSize = unitData.UnitReplyCommand[replyCmd].CommandSize.ToString();
            // Only the first CommandSize entries are used, each written as two uppercase hex
            // digits; with size 2 and bytes 0x1A, 0x05 this gives "1A05".
            string local_Command = string.Concat(unitData.UnitReplyCommand[replyCmd].Command.Take(unitData.UnitReplyCommand[replyCmd].CommandSize.Value).Select(s => s.Value.ToString("X2")));
            // The mask is also cut to CommandSize entries, not to the spec's mask length.
            string local_MaskData = string.Concat(unitData.UnitReplyCommand[replyCmd].MaskData.Take(unitData.UnitReplyCommand[replyCmd].CommandSize.Value).Select(s => s.Value.ToString("X2")));
            string local_Memo = unitData.UnitReplyCommand[replyCmd].Memo.ToString();

            // The fields are comma-separated after the slot number, as in
            // "@GRC,3,<judge>,2,1A05,FF00,<memo>"; the judge and the memo appear as their own
            // ToString text.
            message += "," + local_Judge + "," + local_CommandSize + "," + local_Command + "," + local_MaskData + "," + local_Memo;

            //送信コマンドにお返しするわけではないので
            //バイナリ数字列にする必要はない

			return message;
		}

        #endregion

		#region プロパティ

        /// <summary>
        /// 送信・受信・戻り値コマンドの判別に使われるコマンドフォーマット
        /// </summary>
        public override string CheckCommandFormat { get; protected set; } = "@GRC";
        #endregion

        #endregion
    }
}
