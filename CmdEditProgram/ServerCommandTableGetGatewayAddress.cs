/*
 * Answers the gateway address query. A request is accepted only when it carries no parameters. The
 * reply is built from the gateway address stored on the first LAN communication entry of the unit
 * data. The two setup overrides register the validator under PROCESS_DEFAULT and the reply builder
 * under RETURN_DEFAULT, so the command table can look each one up by pattern.
 */
using System;
using System.Net.Sockets;
using GeneralPurpose;
using System.Collections.Generic;

namespace CmdEditProgram
{
    class ServerCommandTableGetGatewayAddress : ServerCommandTable<PatternGetGatewayAddress>
    {
        protected override void SetTableProcessForCommand()
        {
            this.TableGetUnitDataFromCommand1 = new Dictionary<PatternGetGatewayAddress, Func<string, UnitData, ErrorCode>>
            {
                { PatternGetGatewayAddress.PROCESS_DEFAULT, GetUnitDataFromCommand },
            };
        }

        protected override void SetTableGetReceiveCommandFromUnitData()
        {
            this.TableGetReceiveCommandFromUnitData1 = new Dictionary<PatternGetGatewayAddress, Func<string, UnitData, string>>
            { 
                { PatternGetGatewayAddress.RETURN_DEFAULT, GetReceiveCommandFromUnitData },
            };
        }

        public ServerCommandTableGetGatewayAddress() : base()
        {
        }

        /// <summary>
        /// The command prefix this table answers to; the reply builder writes the same text at the
        /// start of its reply.
        /// </summary>
        public override string CheckCommandFormat { get; protected set; } = "@GGW";

        public ErrorCode GetUnitDataFromCommand(string message, UnitData unitData)
        {
            string[] sendCmdLine = new string[128];
            // Only the count is used; any parameter after the command name makes the request
            // invalid.
            int paramNum = StringFormat.mGetParamString(message, ref sendCmdLine, true);

            if (paramNum != 0)
            {
                return ErrorCode.PARAMETER_ERROR;
            }
            return ErrorCode.NORMAL;
        }

        public string GetReceiveCommandFromUnitData(string sendCommand, UnitData unitData)
        {
            // The trailing comma is part of the prefix, so commas below go only between octets:
            // 192,168,0,1 gives "@GGW,192,168,0,1".
            string returnMessage = "@GGW,";

            string[] sendCmdLine = new string[128];
            StringFormat.mGetParamString(sendCommand, ref sendCmdLine, true);

            //IPアドレス
            AddressSetting gatewayAddress = unitData.UnitLANCommunication[0].GatewayAddress;
            returnMessage += gatewayAddress.DotAddress1.ToString() + ",";
            returnMessage += gatewayAddress.DotAddress2.ToString() + ",";
            returnMessage += gatewayAddress.DotAddress3.ToString() + ",";
            returnMessage += gatewayAddress.DotAddress4.ToString();

            return returnMessage;
        }
    }
}
