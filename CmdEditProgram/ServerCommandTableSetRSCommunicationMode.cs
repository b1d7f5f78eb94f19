/*
 * Handles the set RS communication mode command. The request is either "<port>,<mode>" or just
 * "<mode>", and the short form is treated as port 0. The port number passes through
 * RSCommunicatiionPattern.ConvertFromPort for the product before use. Port 0 offers the mode to
 * every RS port. A specific port must be in range and must accept the mode. The reply echoes the
 * command.
 */
using System;
using System.Net.Sockets;
using GeneralPurpose;
using System.Collections.Generic;

namespace CmdEditProgram
{
    class ServerCommandTableSetRSCommunicationMode : ServerCommandTable<PatternSetRSCommunicationMode>
    {
        protected override void SetTableProcessForCommand()
        {
            this.TableGetUnitDataFromCommand1 = new Dictionary<PatternSetRSCommunicationMode, Func<string, UnitData, ErrorCode>>
            {
                { PatternSetRSCommunicationMode.PROCESS_DEFAULT, GetUnitDataFromCommand },
            };
        }

        protected override void SetTableGetReceiveCommandFromUnitData()
        {
            this.TableGetReceiveCommandFromUnitData1 = new Dictionary<PatternSetRSCommunicationMode, Func<string, UnitData, string>>
            { 
                { PatternSetRSCommunicationMode.RETURN_DEFAULT, GetReceiveCommandFromUnitData },
            };
        }

        public ServerCommandTableSetRSCommunicationMode() : base()
        {
        }

        public override string CheckCommandFormat { get; protected set; } = "@SCF";

        public ErrorCode GetUnitDataFromCommand(string message, UnitData unitData)
        {
            string[] sendCmdLine = new string[128];
            int paramNum = StringFormat.mGetParamString(message, ref sendCmdLine, true);
            // ポート番号を指定しない機種(@SCF,<モード>)は、ポート番号0(全ポート)として扱う
            if (paramNum == 1)
            {
                // Moves the mode into field 1 and puts "0" in field 0, so "@SCF,2" is handled as
                // "@SCF,0,2".
                sendCmdLine[1] = sendCmdLine[0];
                sendCmdLine[0] = "0";
            }

            int numPort = unitData.UnitProduct.UnitSpecifications.PortSpec.NumberOfPortRS;

            int portNo;
            if (int.TryParse(sendCmdLine[0], out portNo) == false)
            {
                return ErrorCode.PARAMETER_ERROR;
            }
            // The client port number is converted for the product, and the checks below apply to
            // the converted value.
            portNo = RSCommunicatiionPattern.ConvertFromPort(unitData.UnitProduct.ProductName, portNo);
            int mode;
            if (int.TryParse(sendCmdLine[1], out mode) == false)
            {
                return ErrorCode.PARAMETER_ERROR;
            }

            // Port 0 means all RS ports.
            if (portNo == 0)
            {
                for (int i = 0; i <= numPort - 1; i++)
                {
                    RSCommunication rsCommunication = unitData.UnitRSCommunication[i];
                    // The result is not checked, so with port 0 the command returns NORMAL
                    // whatever each port does with the mode.
                    rsCommunication.Mode.IfCanTrySetValue(mode);
                }
            }
            else
            {
                // With 2 RS ports, converted numbers 1 and 2 are accepted; negative numbers and 3
                // are rejected.
                if (portNo < 0 || numPort < portNo)
                {
                    return ErrorCode.PARAMETER_ERROR;
                }

                //クライアントの1-basedを0-basedに変換
                RSCommunication rsCommunication = unitData.UnitRSCommunication[portNo - 1];
                // A single named port that refuses the mode makes the whole command fail.
                if (rsCommunication.Mode.TrySetValue(mode) == false)
                {
                    return ErrorCode.PARAMETER_ERROR;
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
