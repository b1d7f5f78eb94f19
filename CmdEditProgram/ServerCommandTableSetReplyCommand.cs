/*
 * Handles the "@SRC" command: it parses a six-part message (reply slot number, judge, command
 * size, hex command bytes, hex mask bytes, memo) and writes it into the unit's stored
 * reply-command slot. The checks run in a fixed order, and any rejection returns PARAMETER_ERROR.
 * The edits are made on the object returned by Clone, which is written back into UnitReplyCommand
 * only when the method reaches its end. The reply handler returns the sent command unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GeneralPurpose;
using System.Windows.Forms;

namespace CmdEditProgram
{
    /// <summary>処理固定の SetReplyCommandに対するコマンド テーブル
    /// </summary>
    class ServerCommandTableSetReplyCommand : ServerCommandTable<PatternSetReplyCommand>
    {
        #region メソッド

        /// <summary>
        /// コマンド毎の処理テーブルを初期化
        /// </summary>
        protected override void SetTableProcessForCommand()
        {
            this.TableGetUnitDataFromCommand1 = new Dictionary<PatternSetReplyCommand, Func<string, UnitData, ErrorCode>>();
            
			Func<string, UnitData, ErrorCode> handleGetUnitDataFromCommand = new Func<string, UnitData, ErrorCode>(this.GetUnitDataFromCommand);

            // This is the only pattern key, so every "@SRC" message is handled by
            // GetUnitDataFromCommand.
            this.TableGetUnitDataFromCommand1.Add(PatternSetReplyCommand.PROCESS_DEFAULT, handleGetUnitDataFromCommand);
        }

        /// <summary>
        /// コマンド毎の送信・受信・戻り値コマンド生成テーブルを初期化
        /// </summary>
        protected override void SetTableGetReceiveCommandFromUnitData()
        {
            this.TableGetReceiveCommandFromUnitData1 = new Dictionary<PatternSetReplyCommand, Func<string, UnitData, string>>();

            Func<string, UnitData, string> handleGetReceiveCommandFromUnitData = new Func<string, UnitData, string>(this.GetReceiveCommandFromUnitData);

            this.TableGetReceiveCommandFromUnitData1.Add(PatternSetReplyCommand.RETURN_DEFAULT, handleGetReceiveCommandFromUnitData);
        }

        #region 送信コマンド生成処理

        /// <summary>
        /// 送信コマンドから機種固有データの値に格納する
        /// </summary>
        /// <param name="message">コマンド</param>
        /// <param name="unitData"></param>
        /// <returns></returns>
        public ErrorCode GetUnitDataFromCommand(string message, UnitData unitData)
        {
            // mGetParamString must report exactly 6 words; any other count is rejected before any
            // field is parsed.
            string[] word = new string[128];

			//一度配列に代入する。
			if (StringFormat.mGetParamString(message, ref word, true) != 6)
			{
				//キーワードではありません
				return ErrorCode.PARAMETER_ERROR;
			}

            //---- コマンドチェック開始

            //返信コマンド番号チェック
            int outIntreplyCmd;
            if (!int.TryParse(word[0], out outIntreplyCmd))
			{
				return ErrorCode.PARAMETER_ERROR;
			}

			int idMax = unitData.UnitProduct.UnitSpecifications.CommandEditSpec.NumberOfReplyCommand;
			// Same 1-based range as the get command: with 8 slots, values 1 to 8 are accepted.
			if (outIntreplyCmd < 1 || idMax < outIntreplyCmd)
			{
				//範囲外シーケンスエラーが発生しました。
				return ErrorCode.PARAMETER_ERROR;
			}

			//返信インデックス
			int intreplyCmd = outIntreplyCmd - 1;

            ReplyCommand replyCmd = unitData.UnitReplyCommand[intreplyCmd].Clone();


            //判定ビット条件チェック
            int hexDecJudge;
            // The judge and the size are parsed as decimal integers; their allowed ranges are
            // enforced later by TrySetValue.
            if (!int.TryParse(word[1], out hexDecJudge))
            {
                return ErrorCode.PARAMETER_ERROR;
            }

            //コマンドサイズチェック
            int hexDecCmdSize;
            if (!int.TryParse(word[2], out hexDecCmdSize))
            {
                return ErrorCode.PARAMETER_ERROR;
            }


            //---- コマンドチェック終了


            //---- データをバイナリ数字列に変換 開始


            if (!replyCmd.Judge.TrySetValue( hexDecJudge ))
            {
                return ErrorCode.PARAMETER_ERROR;
            }

            //送信コマンドデータを扱いやすいリストに変換する
            List<string> hexCmdData = word[3].SplitString(2);
            // SplitString(2) cuts the data into two-character pieces, so "1A05" becomes "1A" and
            // "05"; any piece that is not hex rejects the whole command.
            if (hexCmdData.Any(s => StringFormat.IsHexString(s) == false))
            {
                return ErrorCode.PARAMETER_ERROR;
            }
            // Each piece is read as base 16, so "1A" becomes 26.
            List<int> hexCmdDataList = hexCmdData.Select(s => Convert.ToInt32(s, 16)).ToList();

            // The size is set only after the command data has passed the hex check, and a size
            // that TrySetValue refuses rejects the command.
            if (!replyCmd.CommandSize.TrySetValue( hexDecCmdSize ))
            {
                return ErrorCode.PARAMETER_ERROR;
            }

            //コマンドデータの所に逐一挿入する
            if (0 < replyCmd.CommandSize.Value)
            {
                // The data must supply at least CommandSize bytes; extra bytes are dropped, so
                // size 2 with "1A05FF" stores 1A and 05.
                if (hexCmdDataList.Count < replyCmd.CommandSize.Value)
                {
                    return ErrorCode.PARAMETER_ERROR;
                }

                //１バイト単位で上書きする
                for (int i = 0; i <= replyCmd.CommandSize.Value - 1; i++)
                {
                    // The result of TrySetValue is ignored here, so a byte it refuses does not
                    // stop the command.
                    replyCmd.Command[i].TrySetValue( hexCmdDataList[i] );
                }
            }

             //アドレスセット
            List<int> hexMaskDataList = word[4].SplitString(2).Select(s => Convert.ToInt32(s, 16)).ToList();

            // Mask pieces get no IsHexString check, so a non-hex piece makes Convert.ToInt32 throw
            // instead of returning PARAMETER_ERROR; mask length is limited by LengthOfMaskData and
            // not by CommandSize.
            if (unitData.UnitProduct.UnitSpecifications.CommandEditSpec.LengthOfMaskData < hexMaskDataList.Count)
            {
                return ErrorCode.PARAMETER_ERROR;
            }

            //１バイト単位で上書きする
            for (int i = 0; i <= hexMaskDataList.Count - 1; i++)
            {
                // Only the leading mask entries are overwritten; entries past the supplied count
                // keep their cloned values.
                replyCmd.MaskData[i].TrySetValue( hexMaskDataList[i] );
            }

            // The memo is taken from the sixth word, and its TrySetValue result is not checked.
            replyCmd.Memo.TrySetValue( word[5] );

            //バイナリ数字列に変換終了

            unitData.UnitReplyCommand[intreplyCmd] = replyCmd;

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
			// The reply is the sent command echoed back unchanged; unitData is not read.
			return sendCommand;
		}


        #endregion

		#region プロパティ

        /// <summary>
        /// 送信・受信・戻り値コマンドの判別に使われるコマンドフォーマット
        /// </summary>
        public override string CheckCommandFormat { get; protected set; } = "@SRC";
        #endregion

        #endregion
    }
}
