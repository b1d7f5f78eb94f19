/*
 * Handles the set LAN port command. Its parameters come in pairs: a LAN port number, then a port
 * value. All pairs are parsed and their values checked before any value is written. A first port
 * number of 0 writes the first pair's value to every LAN port. Otherwise each pair's number must
 * lie between 1 and the LAN port count, and its value goes to that port. The reply echoes the
 * command.
 */
using System;
using System.Net.Sockets;
using GeneralPurpose;
using System.Collections.Generic;

namespace CmdEditProgram
{
    class ServerCommandTableSetLANPort : ServerCommandTable<PatternSetLANPort>
    {
        protected override void SetTableProcessForCommand()
        {
            this.TableGetUnitDataFromCommand1 = new Dictionary<PatternSetLANPort, Func<string, UnitData, ErrorCode>>
            {
                { PatternSetLANPort.PROCESS_DEFAULT, GetUnitDataFromCommand },
            };
        }

        protected override void SetTableGetReceiveCommandFromUnitData()
        {
            this.TableGetReceiveCommandFromUnitData1 = new Dictionary<PatternSetLANPort, Func<string, UnitData, string>>
            { 
                { PatternSetLANPort.RETURN_DEFAULT, GetReceiveCommandFromUnitData },
            };
        }

        public ServerCommandTableSetLANPort() : base()
        {
        }

        public override string CheckCommandFormat { get; protected set; } = "@SLP";

        public ErrorCode GetUnitDataFromCommand(string message, UnitData unitData)
        {
            string[] sendCmdLine = new string[128];
            int paramNum = StringFormat.mGetParamString(message, ref sendCmdLine, true);
            int numPort = unitData.UnitProduct.UnitSpecifications.PortSpec.NumberOfPortLAN;

            // An empty or odd count cannot form pairs and is rejected.
            if (paramNum == 0 || paramNum % 2 != 0)
            {
                return ErrorCode.PARAMETER_ERROR;
            }
            // There may be no more pairs than LAN ports; with 2 ports, up to 4 parameters are
            // allowed.
            if (paramNum / 2 > numPort)
            {
                return ErrorCode.PARAMETER_ERROR;
            }

            // The arrays are sized by the port count, which the check above keeps at least as
            // large as the number of pairs.
            int[] portNumber = new int[numPort];
            int[] udpPortValue = new int[numPort];
            // Pair i takes fields 2i and 2i+1. In "@SLP,1,5000,2,5001", pair 0 is (1,5000) and
            // pair 1 is (2,5001).
            for (int i = 0; i <= paramNum / 2 - 1; i++)
            {
                LANOperation lanOperation = unitData.UnitLANOperation[i];

                if (int.TryParse(sendCmdLine[i * 2], out portNumber[i]) == false)
                {
                    return ErrorCode.PARAMETER_ERROR;
                }
                if (int.TryParse(sendCmdLine[(i * 2) + 1], out udpPortValue[i]) == false)
                {
                    return ErrorCode.PARAMETER_ERROR;
                }
                if (lanOperation.Port.CanSetValue(udpPortValue[i]) == false)
                {
                    return ErrorCode.PARAMETER_ERROR;
                }
            }

            // Only the first pair's number selects this case, and only the first pair's value is
            // written.
            if (portNumber[0] == 0)
            {
                for (int i = 0; i <= numPort - 1; i++)
                {
                    unitData.UnitLANOperation[i].Port.TrySetValue(udpPortValue[0]);
                }
            }
            else
            {
                for (int i = 0; i <= paramNum / 2 - 1; i++)
                {
                    // The numbers are range-checked in a separate pass, so a bad number in any
                    // pair rejects the command before any port changes.
                    if (portNumber[i] < 1 || numPort < portNumber[i])
                    {
                        return ErrorCode.PARAMETER_ERROR;
                    }
                }
                for (int i = 0; i <= paramNum / 2 - 1; i++)
                {
                    //クライアントの1-basedを0-basedに変換
                    int portIndex = portNumber[i] - 1;
                    unitData.UnitLANOperation[portIndex].Port.TrySetValue(udpPortValue[i]);
                }
            }
            return ErrorCode.NORMAL;
        }
        public string GetReceiveCommandFromUnitData(string sendCommand, UnitData unitData)
        {
            return sendCommand;
        }
    }
}
