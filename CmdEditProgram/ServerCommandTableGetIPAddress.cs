/*
 * Serves the @GIP request on the server side. The processing handler accepts the incoming message
 * only when mGetParamString returns 0 and does not touch UnitData. The reply handler answers with
 * the four dotted parts of the IP address of LAN entry 0.
 */
using System;
using System.Collections.Generic;
using GeneralPurpose;

namespace CmdEditProgram
{
    /// <summary>
    /// サーバー側で発行する@GIPのコマンドテーブル
    /// </summary>
    internal class ServerCommandTableGetIPAddress : ServerCommandTable<PatternGetIPAddress>
    {

        /// <summary>
        /// 受信用コード処理実行デリゲートのコレクションを作成する
        /// </summary>
        protected override void SetTableProcessForCommand()
        {
            TableGetUnitDataFromCommand1 = new Dictionary<PatternGetIPAddress, Func<string, UnitData, ErrorCode>>()
            {
                { PatternGetIPAddress.PROCESS_DEFAULT, GetUnitDataFromCommand },
            };
        }

        /// <summary>
        /// 返答コード作成デリゲートのコレクションを作成する
        /// </summary>
        protected override void SetTableGetReceiveCommandFromUnitData()
        {
            TableGetReceiveCommandFromUnitData1 = new Dictionary<PatternGetIPAddress, Func<string, UnitData, string>>()
            {
                { PatternGetIPAddress.RETURN_DEFAULT,  GetReceiveCommandFromUnitData},
            };
        }

        /// <summary>
        /// コマンドフォーマットを取得する
        /// </summary>
        public override string CheckCommandFormat { get; protected set; } = "@GIP";


        /// <summary>
        /// 受信したコマンドからデータ処理を行う
        /// </summary>
        /// <param name="message"></param>
        /// <param name="unitData"></param>
        /// <returns></returns>
        public ErrorCode GetUnitDataFromCommand(string message, UnitData unitData)
        {

            string[] param = new string[128];

            // Any return other than 0 from mGetParamString is a PARAMETER_ERROR; UnitData is
            // neither read nor changed.
            if (StringFormat.mGetParamString(message, ref param, true) != 0)
            {
                return ErrorCode.PARAMETER_ERROR;

            }
            return ErrorCode.NORMAL;
        }

        /// <summary>
        /// 送信用のコードを作成する
        /// </summary>
        /// <param name="sendCommand"></param>
        /// <param name="unitData"></param>
        /// <returns></returns>
        public string GetReceiveCommandFromUnitData(string sendCommand, UnitData unitData)
        {
            // The request text is not used; the reply always comes from LAN entry 0, so parts 1,
            // 2, 3 and 4 give "@GIP,1,2,3,4".
            int index = 0;

            var ipAddress = unitData.UnitLANCommunication[index].IpAddress;
            return "@GIP" + "," + ipAddress.DotAddress1.ToString()
                               + "," + ipAddress.DotAddress2.ToString()
                               + "," + ipAddress.DotAddress3.ToString()
                               + "," + ipAddress.DotAddress4.ToString();
        }
    }
}
