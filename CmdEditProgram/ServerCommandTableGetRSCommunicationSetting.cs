/*
 * Answers the RS communication setting query in one of two forms, chosen by product. For products
 * that RSCommunicatiionPattern.IsAfterMSD701AMPPattern accepts, one port number is required, and
 * the reply reuses the builder of the set table in CommandTableCollection so the fields come in
 * the "@SCT" order. For all other products no parameter is allowed, and the reply lists each
 * port's Format.Parameter. The validator and the reply builder apply the same product test, so
 * both use the same form for a given unit.
 */
using System;
using System.Net.Sockets;
using GeneralPurpose;
using System.Collections.Generic;

namespace CmdEditProgram
{
    class ServerCommandTableGetRSCommunicationSetting : ServerCommandTable<PatternGetRSCommunicationSetting>
    {
        protected override void SetTableProcessForCommand()
        {
            this.TableGetUnitDataFromCommand1 = new Dictionary<PatternGetRSCommunicationSetting, Func<string, UnitData, ErrorCode>>
            {
                { PatternGetRSCommunicationSetting.PROCESS_DEFAULT, GetUnitDataFromCommand },
            };
        }

        protected override void SetTableGetReceiveCommandFromUnitData()
        {
            this.TableGetReceiveCommandFromUnitData1 = new Dictionary<PatternGetRSCommunicationSetting, Func<string, UnitData, string>>
            { 
                { PatternGetRSCommunicationSetting.RETURN_DEFAULT, GetReceiveCommandFromUnitData },
            };
        }

        public ServerCommandTableGetRSCommunicationSetting() : base()
        {
        }

        public override string CheckCommandFormat { get; protected set; } = "@GCT";

        public ErrorCode GetUnitDataFromCommand(string message, UnitData unitData)
        {
            string[] sendCmdLine = new string[128];
            int paramNum = StringFormat.mGetParamString(message, ref sendCmdLine, true);

            // MSD-701AMP以降の機種はポート番号を1つ指定する
            int numParameter = RSCommunicatiionPattern.IsAfterMSD701AMPPattern(unitData.UnitProduct.ProductName) ? 1 : 0;
            if (paramNum != numParameter)
            {
                return ErrorCode.PARAMETER_ERROR;
            }
            return ErrorCode.NORMAL;
        }

        public string GetReceiveCommandFromUnitData(string sendCommand, UnitData unitData)
        {
            string returnMessage = "@GCT";

            if (RSCommunicatiionPattern.IsAfterMSD701AMPPattern(unitData.UnitProduct.ProductName))
            {
                // 指定ポートの設定を、クライアントが送る@SCTと同じ並び(ポート,ボーレート,データ長,パリティ,ストップビット)で返す
                string[] sendCmdLine = new string[128];
                StringFormat.mGetParamString(sendCommand, ref sendCmdLine, true);
                // The port number is passed as given to the set table, which builds a complete set
                // command for that port from the unit data.
                string setCommand = CommandTableCollection.TableSetRSCommunicationSetting.GetSendCommandFromUnitData(int.Parse(sendCmdLine[0]), unitData);
                // This drops as many leading characters as "@GCT" has, which is the four-character
                // prefix of the built set command, and puts "@GCT" in their place. So
                // "@SCT,1,9600,..." becomes "@GCT,1,9600,...".
                return returnMessage + setCommand.Substring(returnMessage.Length);
            }

            //機種のRS通信設定取得で読むポート数(MSD-6203～6208は3つ)
            int numPort = unitData.UnitProduct.UnitMenuCommandTable[ProductCommand.GET_RS_COMMUNITION_SETTING].IndexRange.Last;
            for (int i = 0; i <= numPort - 1; i++)
            {
                //RS出力フォーマット設定
                int value = unitData.UnitRSCommunication[i].Format.Parameter;
                returnMessage += "," + value.ToString();
            }
            return returnMessage;
        }
    }
}
