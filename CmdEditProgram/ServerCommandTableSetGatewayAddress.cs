/*
 * Handles the set gateway address command. Four integer fields are parsed and handed to
 * TrySetValue on the gateway address of the first LAN communication entry. The reply echoes the
 * received command unchanged. The setup overrides bind the validator and the echo to the default
 * patterns.
 */
using System;
using System.Net.Sockets;
using GeneralPurpose;
using System.Collections.Generic;

namespace CmdEditProgram
{
    class ServerCommandTableSetGatewayAddress : ServerCommandTable<PatternSetGatewayAddress>
    {
        protected override void SetTableProcessForCommand()
        {
            this.TableGetUnitDataFromCommand1 = new Dictionary<PatternSetGatewayAddress, Func<string, UnitData, ErrorCode>>
            {
                { PatternSetGatewayAddress.PROCESS_DEFAULT, GetUnitDataFromCommand },
            };
        }

        protected override void SetTableGetReceiveCommandFromUnitData()
        {
            this.TableGetReceiveCommandFromUnitData1 = new Dictionary<PatternSetGatewayAddress, Func<string, UnitData, string>>
            { 
                { PatternSetGatewayAddress.RETURN_DEFAULT, GetReceiveCommandFromUnitData },
            };
        }

        public ServerCommandTableSetGatewayAddress() : base()
        {
        }

        public override string CheckCommandFormat { get; protected set; } = "@SGW";

        public ErrorCode GetUnitDataFromCommand(string message, UnitData unitData)
        {
            string[] sendCmdLine = new string[128];
            // The parameter count is not read, and fields beyond the fourth are never looked at.
            StringFormat.mGetParamString(message, ref sendCmdLine, true);

            int[] gatewayNewValueArray = new int[4];
            // Each octet must parse as an integer; the first one that does not stops the command
            // before anything is written.
            if(int.TryParse(sendCmdLine[0], out gatewayNewValueArray[0]) == false)
            {
                return ErrorCode.PARAMETER_ERROR;
            }
            if (int.TryParse(sendCmdLine[1], out gatewayNewValueArray[1]) == false)
            {
                return ErrorCode.PARAMETER_ERROR;
            }
            if (int.TryParse(sendCmdLine[2], out gatewayNewValueArray[2]) == false)
            {
                return ErrorCode.PARAMETER_ERROR;
            }
            if (int.TryParse(sendCmdLine[3], out gatewayNewValueArray[3]) == false)
            {
                return ErrorCode.PARAMETER_ERROR;
            }

            // TrySetValue decides whether the four values are acceptable, and a rejection is
            // reported as PARAMETER_ERROR.
            if (unitData.UnitLANCommunication[0].GatewayAddress.TrySetValue(gatewayNewValueArray) == false)
            {
                return ErrorCode.PARAMETER_ERROR;
            }

            return ErrorCode.NORMAL;
        }
        public string GetReceiveCommandFromUnitData(string sendCommand, UnitData unitData)
        {
            // The echo is the reply, so a successful "@SGW,192,168,0,1" is answered with the same
            // text.
            return sendCommand;
        }
    }
}
