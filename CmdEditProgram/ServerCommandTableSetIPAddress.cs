/*
 * Serves the @SIP request. The processing handler reads four integers from the message and writes
 * them into the IP address of LAN entry 0. The reply handler echoes the incoming command text
 * unchanged, so the reply never reads back what was stored.
 */
using System;
using System.Collections.Generic;
using GeneralPurpose;

namespace CmdEditProgram
{
    /// <summary>
    /// サーバー側で発行する@SIPのコマンドテーブル
    /// </summary>
    internal class ServerCommandTableSetIPAddress : ServerCommandTable<PatternSetIPAddress>
    {
        /// <summary>
        /// 受信用コード処理実行デリゲートのコレクションを作成する
        /// </summary>
        protected override void SetTableProcessForCommand()
        {
            TableGetUnitDataFromCommand1 = new Dictionary<PatternSetIPAddress, Func<string, UnitData, ErrorCode>>()
            {
                { PatternSetIPAddress.PROCESS_DEFAULT, GetUnitDataFromCommand },
            };
        }

        /// <summary>
        /// 返答コード作成デリゲートのコレクションを作成する
        /// </summary>
        protected override void SetTableGetReceiveCommandFromUnitData()
        {
            TableGetReceiveCommandFromUnitData1 = new Dictionary<PatternSetIPAddress, Func<string, UnitData, string>>()
            {
                { PatternSetIPAddress.RETURN_DEFAULT,  GetReceiveCommandFromUnitData},
            };
        }

        /// <summary>
        /// コマンドフォーマット取得
        /// </summary>
        public override string CheckCommandFormat { get; protected set; } = "@SIP";


        /// <summary>
        /// 送信用のコードを作成する
        /// </summary>
        /// <param name="sendCommand"></param>
        /// <param name="unitData"></param>
        /// <returns></returns>
        public string GetReceiveCommandFromUnitData(string sendCommand, UnitData unitData)
        {
            // Returns the request text verbatim, so whether TrySetValue accepted the values is not
            // visible in the reply.
            return sendCommand;
        }

        /// <summary>
        /// 受信したコマンドからデータ処理を行う
        /// </summary>
        /// <param name="message"></param>
        /// <param name="unitData"></param>
        /// <returns></returns>
        public ErrorCode GetUnitDataFromCommand(string message, UnitData unitData)
        {
            string[] param = new string[128];

            // The returned count is ignored: a slot left null fails int.TryParse and yields
            // PARAMETER_ERROR, and fields after the fourth are not read.
            StringFormat.mGetParamString(message, ref param, true);

            int[] ipAddress = new int[4];

            if (!int.TryParse(param[0], out ipAddress[0]))
            {
                return ErrorCode.PARAMETER_ERROR;
            }

            if (!int.TryParse(param[1], out ipAddress[1]))
            {
                return ErrorCode.PARAMETER_ERROR;
            }

            if (!int.TryParse(param[2], out ipAddress[2]))
            {
                return ErrorCode.PARAMETER_ERROR;
            }

            if (!int.TryParse(param[3], out ipAddress[3]))
            {
                return ErrorCode.PARAMETER_ERROR;
            }

            int index = 0;
            // Only LAN entry 0 is written, and NORMAL is returned without regard to what
            // TrySetValue does with the parts.
            unitData.UnitLANCommunication[index].IpAddress.TrySetValue(ipAddress);
            return ErrorCode.NORMAL;
        }
    }
}
