/*
 * Handles the set subnet mask command. Four integer fields are parsed and passed to TrySetValue on
 * the subnet mask of the first LAN communication entry. The reply echoes the command. The setup
 * overrides bind both methods to the default patterns.
 */
using System;
using System.Net.Sockets;
using GeneralPurpose;
using System.Collections.Generic;

namespace CmdEditProgram
{
    class ServerCommandTableSetSubnetMask : ServerCommandTable<PatternSetSubnetMask>
    {
        protected override void SetTableProcessForCommand()
        {
            this.TableGetUnitDataFromCommand1 = new Dictionary<PatternSetSubnetMask, Func<string, UnitData, ErrorCode>>
            {
                { PatternSetSubnetMask.PROCESS_DEFAULT, GetUnitDataFromCommand },
            };
        }

        protected override void SetTableGetReceiveCommandFromUnitData()
        {
            this.TableGetReceiveCommandFromUnitData1 = new Dictionary<PatternSetSubnetMask, Func<string, UnitData, string>>
            { 
                { PatternSetSubnetMask.RETURN_DEFAULT, GetReceiveCommandFromUnitData },
            };
        }

        public ServerCommandTableSetSubnetMask() : base()
        {
        }

        public override string CheckCommandFormat { get; protected set; } = "@SSB";

        public ErrorCode GetUnitDataFromCommand(string message, UnitData unitData)
        {
            string[] sendCmdLine = new string[128];
            // The parameter count is not read, and fields beyond the fourth are never looked at.
            StringFormat.mGetParamString(message, ref sendCmdLine, true);

            int[] subnetMaskNewValue = new int[4];
            // The first field that is not an integer stops the command before the mask is touched.
            if (int.TryParse(sendCmdLine[0], out subnetMaskNewValue[0]) == false)
            {
                return ErrorCode.PARAMETER_ERROR;
            }
            if (int.TryParse(sendCmdLine[1], out subnetMaskNewValue[1]) == false)
            {
                return ErrorCode.PARAMETER_ERROR;
            }
            if (int.TryParse(sendCmdLine[2], out subnetMaskNewValue[2]) == false)
            {
                return ErrorCode.PARAMETER_ERROR;
            }
            if (int.TryParse(sendCmdLine[3], out subnetMaskNewValue[3]) == false)
            {
                return ErrorCode.PARAMETER_ERROR;
            }

            // The TrySetValue result is not checked, so NORMAL is returned once all four fields
            // parse. Whether the stored mask actually changes is left to TrySetValue.
            unitData.UnitLANCommunication[0].SubnetMask.TrySetValue(subnetMaskNewValue);

            return ErrorCode.NORMAL;
        }
        public string GetReceiveCommandFromUnitData(string sendCommand, UnitData unitData)
        {
            // The reply is an echo: "@SSB,255,255,255,0" is answered with the same text.
            return sendCommand;
        }
    }
}
