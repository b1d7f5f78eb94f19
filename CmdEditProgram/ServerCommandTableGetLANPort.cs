/*
 * Answers the LAN port query. The request must carry no parameters. The reply lists the Port value
 * of each LAN port the product has, in port order, after the "@GLP" prefix. The two setup
 * overrides register the validator and the reply builder under the default patterns.
 */
using System;
using System.Net.Sockets;
using GeneralPurpose;
using System.Collections.Generic;

namespace CmdEditProgram
{
    class ServerCommandTableGetLANPort : ServerCommandTable<PatternGetLANPort>
    {
        protected override void SetTableProcessForCommand()
        {
            this.TableGetUnitDataFromCommand1 = new Dictionary<PatternGetLANPort, Func<string, UnitData, ErrorCode>>
            {
                { PatternGetLANPort.PROCESS_DEFAULT, GetUnitDataFromCommand },
            };
        }

        protected override void SetTableGetReceiveCommandFromUnitData()
        {
            this.TableGetReceiveCommandFromUnitData1 = new Dictionary<PatternGetLANPort, Func<string, UnitData, string>>
            { 
                { PatternGetLANPort.RETURN_DEFAULT, GetReceiveCommandFromUnitData },
            };
        }

        public ServerCommandTableGetLANPort() : base()
        {
        }

        public override string CheckCommandFormat { get; protected set; } = "@GLP";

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
            // There is no trailing comma here because each port value below adds its own leading
            // comma.
            string returnMessage = "@GLP";

            string[] sendCmdLine = new string[128];
            StringFormat.mGetParamString(sendCommand, ref sendCmdLine, true);
            
            //LANポート数
            int numPort = unitData.UnitProduct.UnitSpecifications.PortSpec.NumberOfPortLAN;
            for (int i = 0; i <= numPort - 1; i++)
            {
                //指定LANポート
                LANOperation lanOperation = unitData.UnitLANOperation[i];

                returnMessage += "," + lanOperation.Port.ToString();
            }

            return returnMessage;
        }
    }
}
