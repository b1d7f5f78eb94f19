/*
 * Handles the set RS communication setting command in one of two ways, chosen by product. For
 * products that IsAfterMSD701AMPPattern accepts, the whole message goes to the set table in
 * CommandTableCollection, which reads port, baud rate, data length, parity and stop bit. Otherwise
 * the request is "<port>,<format>" or just "<format>". The port is converted for the product, and
 * the format is written to every RS port for port 0 or to the named port otherwise. The reply
 * echoes the command.
 */
using System;
using System.Net.Sockets;
using GeneralPurpose;
using System.Collections.Generic;

namespace CmdEditProgram
{
    class ServerCommandTableSetRSCommunicationSetting : ServerCommandTable<PatternSetRSCommunicationSetting>
    {
        protected override void SetTableProcessForCommand()
        {
            this.TableGetUnitDataFromCommand1 = new Dictionary<PatternSetRSCommunicationSetting, Func<string, UnitData, ErrorCode>>
            {
                { PatternSetRSCommunicationSetting.PROCESS_DEFAULT, GetUnitDataFromCommand },
            };
        }

        protected override void SetTableGetReceiveCommandFromUnitData()
        {
            this.TableGetReceiveCommandFromUnitData1 = new Dictionary<PatternSetRSCommunicationSetting, Func<string, UnitData, string>>
            {
                { PatternSetRSCommunicationSetting.RETURN_DEFAULT, GetReceiveCommandFromUnitData },
            };
        }

        public ServerCommandTableSetRSCommunicationSetting() : base()
        {
        }

        public override string CheckCommandFormat { get; protected set; } = "@SCT";

        public ErrorCode GetUnitDataFromCommand(string message, UnitData unitData)
        {
            // MSD-701AMP以降の機種: ポート番号,ボーレート,データ長,パリティ,ストップビット(クライアントが作る@SCTの並び)
            if (RSCommunicatiionPattern.IsAfterMSD701AMPPattern(unitData.UnitProduct.ProductName))
            {
                // The other table's result is returned as is, so its validation and its writes
                // decide the outcome.
                return CommandTableCollection.TableSetRSCommunicationSetting.GetUnitDataFromCommand(message, unitData);
            }

            string[] sendCmdLine = new string[128];
            int paramNum = StringFormat.mGetParamString(message, ref sendCmdLine, true);
            // ポート番号を指定しない機種(@SCT,<フォーマット>)は、ポート番号0(全ポート)として扱う
            if (paramNum == 1)
            {
                // "@SCT,3" becomes "@SCT,0,3", and paramNum is set to 2 so the count check below
                // passes.
                sendCmdLine[1] = sendCmdLine[0];
                sendCmdLine[0] = "0";
                paramNum = 2;
            }

            int numPort = unitData.UnitProduct.UnitSpecifications.PortSpec.NumberOfPortRS;

            // After that rewrite, only exactly two parameters are accepted.
            if (paramNum != 2)
            {
                return ErrorCode.PARAMETER_ERROR;
            }

            int portNo;
            if (int.TryParse(sendCmdLine[0], out portNo) == false)
            {
                return ErrorCode.PARAMETER_ERROR;
            }
            // The range checks below apply to the converted port number.
            portNo = RSCommunicatiionPattern.ConvertFromPort(unitData.UnitProduct.ProductName, portNo);
            int parameter;
            if (int.TryParse(sendCmdLine[1], out parameter) == false)
            {
                return ErrorCode.PARAMETER_ERROR;
            }
            // Format.Parameter is assigned directly on every RS port, with no per-value check.
            if (portNo == 0)
            {
                for (int i = 0; i <= numPort - 1; i++)
                {
                    unitData.UnitRSCommunication[i].Format.Parameter = parameter;
                }
            }
            else
            {
                // With 3 RS ports, converted numbers 1 to 3 write entries 0 to 2; anything else is
                // rejected.
                if (portNo < 0 || numPort < portNo)
                {
                    return ErrorCode.PARAMETER_ERROR;
                }
                //クライアントの1-basedを0-basedに変換
                unitData.UnitRSCommunication[portNo - 1].Format.Parameter = parameter;
            }
            return ErrorCode.NORMAL;
        }
        public string GetReceiveCommandFromUnitData(string sendCommand, UnitData unitData)
        {
            return sendCommand;
        }
    }
}
