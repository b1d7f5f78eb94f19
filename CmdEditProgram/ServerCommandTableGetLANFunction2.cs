/*
 * Answers a LAN function query for one port. GetUnitDataFromCommand checks that the request names
 * exactly one port number between 1 and the product's LAN port count.
 * GetReceiveCommandFromUnitData then reads that port's access point, its PJLink flag, and either
 * its TCP number or its password. The reply builder parses the same parameter again and converts
 * and indexes it without checks, so it relies on the validator having accepted the command first.
 */
using System;
using System.Net.Sockets;
using GeneralPurpose;
using System.Collections.Generic;

namespace CmdEditProgram
{
    class ServerCommandTableGetLANFunction2 : ServerCommandTable<PatternGetLANFunction>
    {
        protected override void SetTableProcessForCommand()
        {
            this.TableGetUnitDataFromCommand1 = new Dictionary<PatternGetLANFunction, Func<string, UnitData, ErrorCode>>
            {
                { PatternGetLANFunction.PROCESS_DEFAULT, GetUnitDataFromCommand },
            };
        }

        protected override void SetTableGetReceiveCommandFromUnitData()
        {
            this.TableGetReceiveCommandFromUnitData1 = new Dictionary<PatternGetLANFunction, Func<string, UnitData, string>>
            { 
                { PatternGetLANFunction.RETURN_DEFAULT, GetReceiveCommandFromUnitData },
            };
        }

        public ServerCommandTableGetLANFunction2() : base()
        {
        }

        public override string CheckCommandFormat { get; protected set; } = "@GLG";

        public ErrorCode GetUnitDataFromCommand(string message, UnitData unitData)
        {
            string[] sendCmdLine = new string[128];
            int parameterNum = StringFormat.mGetParamString(message, ref sendCmdLine, true);

            // Exactly one parameter, the 1-based port number, is accepted.
            if (parameterNum != 1)
            {
                return ErrorCode.PARAMETER_ERROR;
            }
            int portNo;
            if (int.TryParse(sendCmdLine[0], out portNo) == false)
            {
                return ErrorCode.PARAMETER_ERROR;
            }
            int numPort = unitData.UnitProduct.UnitSpecifications.PortSpec.NumberOfPortLAN;
            // Port numbers are 1-based: with two LAN ports, 1 and 2 pass, and 0 or 3 are rejected.
            if (portNo < 1 || portNo > numPort)
            {
                return ErrorCode.PARAMETER_ERROR;
            }
            return ErrorCode.NORMAL;
        }
        public string GetReceiveCommandFromUnitData(string sendCommand, UnitData unitData)
        {
            string returnMessage = "@GLG";
            string[] sendCmdLine = new string[128];
            StringFormat.mGetParamString(sendCommand, ref sendCmdLine, true);

            //LANポート番号
            int lanNo = Convert.ToInt32(sendCmdLine[0]);
            returnMessage += "," + lanNo.ToString();
            //LANポート
            int index = lanNo - 1;
            LANOperation lanOperation = unitData.UnitLANOperation[index];

            //IPアドレス
            AddressSetting accessPoint = lanOperation.AccessPoint;
            returnMessage += "," + accessPoint.DotAddress1.ToString();
            returnMessage += "," + accessPoint.DotAddress2.ToString();
            returnMessage += "," + accessPoint.DotAddress3.ToString();
            returnMessage += "," + accessPoint.DotAddress4.ToString();
            //パスワードPJLinkの有無
            int password = lanOperation.PjLink.Value;
            // The PJLink flag decides the last field. A value of 0 appends the TCP number, as in
            // "@GLG,1,192,168,0,10,0,4352". Any other value appends the stored password, as in
            // "@GLG,1,192,168,0,10,1,abc".
            returnMessage += "," + password.ToString();
            if (password == 0)
            {
                //TCP番号
                int tcp = lanOperation.Tcp.Value;
                returnMessage += "," + tcp.ToString();
            }
            else
            {
                //PJLinkのパスワード
                string pass = lanOperation.Password.Value;
                returnMessage += "," + pass;
            }
            return returnMessage;
        }
    }
}
