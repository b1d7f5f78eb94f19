/*
 * Builds the subnet mask query (@GSB) and stores the four-part mask from the reply in the first
 * LAN communication entry. The two Set overrides each register one handler: SEND_DEFAULT for the
 * query builder and PROCESS_DEFAULT for the reply parser. The parser parses fields 0 to 3, checks
 * them as a whole with SubnetMask.CanSetValue, and only then writes them.
 */
using System;
using System.Collections.Generic;

namespace CmdEditProgram
{
    /// <summary>
    /// サブネットマスクを取得するコマンドクラスです。
    /// </summary>
    class CommandTableGetSubnetMask : ClientCommandTable<PatternGetSubnetMask>
    {
        #region テーブル取得

        /// <summary>
        /// パターンに沿ったクエリ作成のテーブルをセットするメソッドです。
        /// </summary>
        protected override void SetTableGetCommandFromUnitData()
        {
            this.TableGetCommandFromUnitData = new Dictionary<PatternGetSubnetMask, Func<Object, UnitData, string>>();
            Func<Object, UnitData, string> f = GetSendCommandFromUnitData;
            this.TableGetCommandFromUnitData.Add(PatternGetSubnetMask.SEND_DEFAULT, f);
        }

        /// <summary>
        /// パターンに沿ったクエリ解釈のテーブルをセットするメソッドです。
        /// </summary>
        protected override void SetTableProcessForCommand()
        {
            // クエリ解釈テーブルを初期化する。
            this.TableGetUnitDataFromCommand = new Dictionary<PatternGetSubnetMask, Func<string, Object, ErrorCode>>();
            Func<string, Object, ErrorCode> f1 = GetUnitDataFromCommand;
            this.TableGetUnitDataFromCommand.Add(PatternGetSubnetMask.PROCESS_DEFAULT, f1);
        }

        #endregion

        #region 処理メソッド

        /// <summary>
        /// サブネットマスクを取得するコマンドクエリです。
        /// </summary>
        /// <returns>"@GSB,変更した本体内容LF"</returns>
        public string GetSendCommandFromUnitData(Object parameter, UnitData unitData)
        {
            if(unitData == null)
            {
                throw new ArgumentNullException();
            }

            // The text is fixed. The null check on unitData is this method's only use of its
            // arguments.
            return "@GSB";
        }

        /// <summary>
        /// サブネットマスクを取得するコマンドを処理するメソッドです。
        /// </summary>
        /// <param name="message">コマンドメッセージです。</param>
        /// <param name="data">操作クラスです。</param>
        /// <returns>エラーコード</returns>
        public ErrorCode GetUnitDataFromCommand(string message, Object data)
        {

            // nullチェック
            if (data == null)
            {
                // A null or wrongly typed data argument gives UNDIFINED_ERROR. Reply problems give
                // PARAMETER_ERROR below.
                return ErrorCode.UNDIFINED_ERROR;
            }

            // 期待する引数クラスではなかったら、エラー。
            if (!(data is UnitData))
            {
                return ErrorCode.UNDIFINED_ERROR;
            }

            UnitData unitData = (UnitData)data;
            string[] overMessage = new string[128];
            // The field count is not checked. The mask is taken from the first four fields.
            int param = GeneralPurpose.StringFormat.mGetParamString(message, ref overMessage, true);

            int[] ipv4 = new int[4];
            // A non-integer in any of the four fields returns PARAMETER_ERROR before anything is
            // stored.
            if (!int.TryParse(overMessage[0], out ipv4[0]))
                return ErrorCode.PARAMETER_ERROR;
            if (!int.TryParse(overMessage[1], out ipv4[1]))
                return ErrorCode.PARAMETER_ERROR;
            if (!int.TryParse(overMessage[2], out ipv4[2]))
                return ErrorCode.PARAMETER_ERROR;
            if (!int.TryParse(overMessage[3], out ipv4[3]))
                return ErrorCode.PARAMETER_ERROR;

            // 送信する本体内容を呼び出す。
            LANCommunication lanCommunication = unitData.UnitLANCommunication[0]; // 1ポート

            // The four parts are checked as one array. If they are rejected, the method returns
            // before TrySetValue is reached, and the stored mask stays as it was.
            if (!lanCommunication.SubnetMask.CanSetValue(ipv4))
            {
                return ErrorCode.PARAMETER_ERROR;
            }
            // データを編集する。1ポート固定
            lanCommunication.SubnetMask.TrySetValue(ipv4);
            return ErrorCode.NORMAL;
        }

        #endregion

        /// <summary>
        /// 応答処理コマンド
        /// </summary>
        public override string CheckCommandFormat { get; protected set; } = "@GSB";
    }
}
