/*
 * Handles the set LAN function command for one LAN port. GetUnitDataFromCommand reads a port
 * number and a mode. For mode 1 it also reads an access point address, a PJLink flag, and then
 * either a TCP number (flag 0) or a password (any other flag). Each value is checked with
 * CanSetValue before anything is written, so a rejected command leaves the port as it was. Values
 * are stored only after every check of the chosen branch has passed. The reply echoes the command.
 */
using System;
using System.Net.Sockets;
using GeneralPurpose;
using System.Collections.Generic;

namespace CmdEditProgram
{
    class ServerCommandTableSetLANFunction : ServerCommandTable<PatternSetLANFunction>
    {
        protected override void SetTableProcessForCommand()
        {
            this.TableGetUnitDataFromCommand1 = new Dictionary<PatternSetLANFunction, Func<string, UnitData, ErrorCode>>
            {
                { PatternSetLANFunction.PROCESS_DEFAULT, GetUnitDataFromCommand },
            };
        }

        protected override void SetTableGetReceiveCommandFromUnitData()
        {
            this.TableGetReceiveCommandFromUnitData1 = new Dictionary<PatternSetLANFunction, Func<string, UnitData, string>>
            { 
                { PatternSetLANFunction.RETURN_DEFAULT, GetReceiveCommandFromUnitData },
            };
        }

        public ServerCommandTableSetLANFunction() : base()
        {
        }

        public override string CheckCommandFormat { get; protected set; } = "@SLF";

        public ErrorCode GetUnitDataFromCommand(string message, UnitData unitData)
        {
            string[] sendCmdLine = new string[128];
            int parameterNum = StringFormat.mGetParamString(message, ref sendCmdLine, true);

            // At least a port number and a mode are needed. The mode-1 fields are checked only by
            // whether they parse below.
            if (parameterNum < 2)
            {
                return ErrorCode.PARAMETER_ERROR;
            }
            int portNo;
            if (int.TryParse(sendCmdLine[0], out portNo) == false)
            {
                return ErrorCode.PARAMETER_ERROR;
            }
            int numPort = unitData.UnitProduct.UnitSpecifications.PortSpec.NumberOfPortLAN;
            // Port 0 and ports 1 through the LAN port count are accepted.
            if (portNo < 0 || numPort < portNo)
            {
                return ErrorCode.PARAMETER_ERROR;
            }
            // Port 0 is not decremented, so both 0 and 1 select entry 0 of UnitLANOperation; with
            // two ports, 2 selects entry 1.
            if(portNo > 0)
            {
                //クライアントの1-basedを0-basedに変換
                portNo--;
            }
            LANOperation port = unitData.UnitLANOperation[portNo];

            int mode;
            if (int.TryParse(sendCmdLine[1], out mode) == false)
            {
                return ErrorCode.PARAMETER_ERROR;
            }
            // The mode is validated against the port's Mode setting before anything is written.
            if (port.Mode.CanSetValue(mode) == false)
            {
                return ErrorCode.PARAMETER_ERROR;
            }
            if (mode == 1)
            {
                int[] accessPointValue = new int[4];

                // Fields 2 to 5 are the access point octets, in order.
                if (int.TryParse(sendCmdLine[2], out accessPointValue[0]) == false)
                {
                    return ErrorCode.PARAMETER_ERROR;
                }
                if (int.TryParse(sendCmdLine[3], out accessPointValue[1]) == false)
                {
                    return ErrorCode.PARAMETER_ERROR;
                }
                if (int.TryParse(sendCmdLine[4], out accessPointValue[2]) == false)
                {
                    return ErrorCode.PARAMETER_ERROR;
                }
                if (int.TryParse(sendCmdLine[5], out accessPointValue[3]) == false)
                {
                    return ErrorCode.PARAMETER_ERROR;
                }
                if (port.AccessPoint.CanSetValue(accessPointValue) == false)
                {
                    return ErrorCode.PARAMETER_ERROR;
                }

                int pjlink;
                // Field 6 is the PJLink flag; it decides whether field 7 is read as a TCP number
                // or as a password.
                if (int.TryParse(sendCmdLine[6], out pjlink) == false)
                {
                    return ErrorCode.PARAMETER_ERROR;
                }
                if (port.PjLink.CanSetValue(pjlink) == false)
                {
                    return ErrorCode.PARAMETER_ERROR;
                }

                if (pjlink == 0)
                {
                    int tcp;
                    if (int.TryParse(sendCmdLine[7], out tcp) == false)
                    {
                        return ErrorCode.PARAMETER_ERROR;
                    }
                    if (port.Tcp.CanSetValue(tcp) == false)
                    {
                        return ErrorCode.PARAMETER_ERROR;
                    }

                    // Writes start only here, after every check has passed. The TrySetValue
                    // results are not checked; the same values already passed CanSetValue above.
                    port.Mode.TrySetValue(mode);

                    // The octets are assigned one by one, after CanSetValue accepted them as a
                    // group.
                    port.AccessPoint.DotAddress1 = accessPointValue[0];
                    port.AccessPoint.DotAddress2 = accessPointValue[1];
                    port.AccessPoint.DotAddress3 = accessPointValue[2];
                    port.AccessPoint.DotAddress4 = accessPointValue[3];

                    port.PjLink.TrySetValue(pjlink);
                    port.Tcp.TrySetValue(tcp);
                }
                else
                {
                    // A null password field becomes an empty string, which is then validated like
                    // any other password.
                    string password = sendCmdLine[7] ?? string.Empty;

                    if (port.Password.CanSetValue(password) == false)
                    {
                        return ErrorCode.PARAMETER_ERROR;
                    }
                    port.Mode.TrySetValue(mode);

                    port.AccessPoint.DotAddress1 = accessPointValue[0];
                    port.AccessPoint.DotAddress2 = accessPointValue[1];
                    port.AccessPoint.DotAddress3 = accessPointValue[2];
                    port.AccessPoint.DotAddress4 = accessPointValue[3];

                    port.PjLink.TrySetValue(pjlink);

                    port.Password.TrySetValue(password);
                }
            }
            else
            {
                // A mode other than 1 leaves the access point, PJLink flag, TCP number and
                // password as they were.
                port.Mode.TrySetValue(mode);
            }
            return ErrorCode.NORMAL;
        }
        public string GetReceiveCommandFromUnitData(string sendCommand, UnitData unitData)
        {
            return sendCommand;
        }
    }
}
