/*
 * Serves the @GLF request for one LAN port. The processing handler checks that the message carries
 * exactly one port number within 1..NumberOfPortLAN, and it changes nothing. The reply handler
 * parses the port again from the request text and reports that port's LAN operation settings. The
 * reply needs the request to have passed that check first, because it converts param[0] without
 * checks and indexes UnitLANOperation at port-1.
 */
using System;
using System.Collections.Generic;
using GeneralPurpose;

namespace CmdEditProgram
{
    /// <summary>
    /// サーバー側で発行する@GLFのコマンドテーブル
    /// </summary>
    internal class ServerCommandTableGetLANFunction : ServerCommandTable<PatternGetLANFunction>
    {
        /// <summary>
        /// 受信用コード処理実行デリゲートのコレクションを作成する
        /// </summary>
        protected override void SetTableProcessForCommand()
        {
            TableGetUnitDataFromCommand1 = new Dictionary<PatternGetLANFunction, Func<string, UnitData, ErrorCode>>()
            {
                { PatternGetLANFunction.PROCESS_DEFAULT, GetUnitDataFromCommand },
            };
        }

        /// <summary>
        /// 返答コード作成デリゲートのコレクションを作成する
        /// </summary>
        protected override void SetTableGetReceiveCommandFromUnitData()
        {
            TableGetReceiveCommandFromUnitData1 = new Dictionary<PatternGetLANFunction, Func<string, UnitData, string>>()
            {
                { PatternGetLANFunction.RETURN_DEFAULT,  GetReceiveCommandFromUnitData},
            };
        }

        /// <summary>
        /// コマンドフォーマットを取得する
        /// </summary>
        public override string CheckCommandFormat { get; protected set; } = "@GLF";

        /// <summary>
        /// 受信したコマンドからデータ処理を行う
        /// </summary>
        /// <param name="message"></param>
        /// <param name="unitData"></param>
        /// <returns></returns>
        public ErrorCode GetUnitDataFromCommand(string message, UnitData unitData)
        {
            string[] param = new string[128];
            var result = StringFormat.mGetParamString(message, ref param, true);

            // Exactly one field, the port number, is accepted.
            if (result != 1)
            {
                return ErrorCode.PARAMETER_ERROR;

            }
            
            int lanPortNumber;
            if (!int.TryParse(param[0], out lanPortNumber))
            {
                return ErrorCode.PARAMETER_ERROR;
            }

            int maxLANPort = unitData.UnitProduct.UnitSpecifications.PortSpec.NumberOfPortLAN;
            if (lanPortNumber < 1 || maxLANPort < lanPortNumber)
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
            string command = "@GLF";
           
                string[] param = new string[128];
                StringFormat.mGetParamString(sendCommand,ref param, true);
                // Convert.ToInt32 throws FormatException on non-numeric text, so this conversion
                // depends on the request having already passed GetUnitDataFromCommand.
                int lanPortNumber = Convert.ToInt32(param[0]);
                command +="," + lanPortNumber.ToString();
                int index = lanPortNumber - 1;
                var lanOperation = unitData.UnitLANOperation[index];

                int usePjLink = lanOperation.Mode.Value;
                command +=","+ usePjLink.ToString();
                // Mode 1 appends the access point's four parts and the PjLink value; any other
                // mode ends the reply after the mode field.
                if (usePjLink == 1)
                {

                    var accessPoint = lanOperation.AccessPoint;
                    int authPassword = lanOperation.PjLink.Value;
                    command += "," + accessPoint.DotAddress1.ToString();
                    command += "," + accessPoint.DotAddress2.ToString();
                    command += "," + accessPoint.DotAddress3.ToString();
                    command += "," + accessPoint.DotAddress4.ToString();
                    command += "," + authPassword.ToString();

                    // A PjLink value of 0 is followed by the Tcp value, and any other value by the
                    // Password string. Port 1, mode 1, access point parts 1,2,3,4, PjLink 0 and
                    // Tcp 2 give "@GLF,1,1,1,2,3,4,0,2", while mode 0 gives just "@GLF,1,0".
                    if (authPassword == 0)
                    {
                        int tcpMode = lanOperation.Tcp.Value;
                        command += "," + tcpMode.ToString();
                    }
                    else
                    {
                        string authCommand = lanOperation.Password.Value;
                        command += "," + authCommand;
                    }
                }
            return command;
        }
    }
}
