/*
 * Answers the RS communication mode query, which accepts no parameters. The reply lists the Mode
 * value of each RS port the product has, taken from UnitRSCommunication in port order, after the
 * "@GCF" prefix. The two setup overrides register the validator and the reply builder under the
 * default patterns.
 */
using System;
using System.Net.Sockets;
using GeneralPurpose;
using System.Collections.Generic;

namespace CmdEditProgram
{
    class ServerCommandTableGetRSCommunicationMode : ServerCommandTable<PatternGetRSCommunicationMode>
    {
        protected override void SetTableProcessForCommand()
        {
            this.TableGetUnitDataFromCommand1 = new Dictionary<PatternGetRSCommunicationMode, Func<string, UnitData, ErrorCode>>
            {
                { PatternGetRSCommunicationMode.PROCESS_DEFAULT, GetUnitDataFromCommand },
            };
        }

        protected override void SetTableGetReceiveCommandFromUnitData()
        {
            this.TableGetReceiveCommandFromUnitData1 = new Dictionary<PatternGetRSCommunicationMode, Func<string, UnitData, string>>
            { 
                { PatternGetRSCommunicationMode.RETURN_DEFAULT, GetReceiveCommandFromUnitData },
            };
        }

        public ServerCommandTableGetRSCommunicationMode() : base()
        {
        }

        public override string CheckCommandFormat { get; protected set; } = "@GCF";

        public ErrorCode GetUnitDataFromCommand(string message, UnitData unitData)
        {
            string[] sendCmdLine = new string[128];
            int paramNum = StringFormat.mGetParamString(message, ref sendCmdLine, true);

            // Any parameter after the command name makes the request invalid.
            if (paramNum != 0)
            {
                return ErrorCode.PARAMETER_ERROR;
            }
            return ErrorCode.NORMAL;
        }

        public string GetReceiveCommandFromUnitData(string sendCommand, UnitData unitData)
        {
            int portNo = 0;

            // The RS port count from the product specification bounds the loop below, so
            // UnitRSCommunication must have at least this many entries.
            int numPort = unitData.UnitProduct.UnitSpecifications.PortSpec.NumberOfPortRS;
            int parameter = unitData.UnitRSCommunication[portNo].Format.Parameter;

            string returnMessage = "@GCF";

            //RSポート数
            for (int i = 0; i <= numPort - 1; i++)
            {
                //指定RSポート
                RSCommunication rsCommunication = unitData.UnitRSCommunication[i];

                //RS設定
                int value = rsCommunication.Mode.Value;
                returnMessage += "," + value.ToString();
            }

            return returnMessage;
        }
    }
}
