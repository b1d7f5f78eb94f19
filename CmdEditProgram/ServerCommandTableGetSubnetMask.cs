/*
 * Answers the subnet mask query. A request with no parameters is accepted. The reply gives the
 * four octets of the subnet mask stored on the first LAN communication entry. The setup overrides
 * bind both methods to the default patterns.
 */
using System;
using System.Net.Sockets;
using GeneralPurpose;
using System.Collections.Generic;

namespace CmdEditProgram
{
    class ServerCommandTableGetSubnetMask : ServerCommandTable<PatternGetSubnetMask>
    {
        protected override void SetTableProcessForCommand()
        {
            this.TableGetUnitDataFromCommand1 = new Dictionary<PatternGetSubnetMask, Func<string, UnitData, ErrorCode>>
            {
                { PatternGetSubnetMask.PROCESS_DEFAULT, GetUnitDataFromCommand },
            };
        }

        protected override void SetTableGetReceiveCommandFromUnitData()
        {
            this.TableGetReceiveCommandFromUnitData1 = new Dictionary<PatternGetSubnetMask, Func<string, UnitData, string>>
            { 
                { PatternGetSubnetMask.RETURN_DEFAULT, GetReceiveCommandFromUnitData },
            };
        }

        public ServerCommandTableGetSubnetMask() : base()
        {
        }

        public override string CheckCommandFormat { get; protected set; } = "@GSB";

        public ErrorCode GetUnitDataFromCommand(string message, UnitData unitData)
        {
            string[] sendCmdLine = new string[128];
            int paramNum = StringFormat.mGetParamString(message, ref sendCmdLine, true);

            // Any parameter after the command name is rejected.
            if (paramNum != 0)
            {
                return ErrorCode.PARAMETER_ERROR;
            }
            return ErrorCode.NORMAL;
        }

        public string GetReceiveCommandFromUnitData(string sendCommand, UnitData unitData)
        {
            // The prefix already ends in a comma, so commas are added only between octets:
            // 255,255,255,0 gives "@GSB,255,255,255,0".
            string returnMessage = "@GSB,";

            string[] sendCmdLine = new string[128];
            StringFormat.mGetParamString(sendCommand, ref sendCmdLine, true);

            //サブネットマスク
            returnMessage += unitData.UnitLANCommunication[0].SubnetMask.DotAddress1 + ",";
            returnMessage += unitData.UnitLANCommunication[0].SubnetMask.DotAddress2 + ",";
            returnMessage += unitData.UnitLANCommunication[0].SubnetMask.DotAddress3 + ",";
            returnMessage += unitData.UnitLANCommunication[0].SubnetMask.DotAddress4;

            return returnMessage;
        }
    }
}
