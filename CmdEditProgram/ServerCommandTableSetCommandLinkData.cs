/*
 * Replaces the data list of one command link. GetUnitDataFromCommand takes 1 to 10 parameters and
 * finds the link whose ID equals the first. It stores the rest as that link's new LinkData.
 * GetReceiveCommandFromUnitData echoes the sent command as the reply.
 */
using GeneralPurpose;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CmdEditProgram
{
    internal class ServerCommandTableSetCommandLinkData : ServerCommandTable<PatternSetCommandLinkData>
    {
        protected override void SetTableProcessForCommand()
        {
            // 処理パターン追加
            this.TableGetUnitDataFromCommand1 = new Dictionary<PatternSetCommandLinkData, Func<string, UnitData, ErrorCode>>();
            Func<string, UnitData, ErrorCode> func = this.GetUnitDataFromCommand;
            this.TableGetUnitDataFromCommand1.Add(PatternSetCommandLinkData.PROCESS_DEFAULT, func);
        }

        protected override void SetTableGetReceiveCommandFromUnitData()
        {
            // 処理パターン追加
            this.TableGetReceiveCommandFromUnitData1 = new Dictionary<PatternSetCommandLinkData, Func<string, UnitData, string>>();
            Func<string, UnitData, string> func = this.GetReceiveCommandFromUnitData;
            this.TableGetReceiveCommandFromUnitData1.Add(PatternSetCommandLinkData.RETURN_DEFAULT, func);

        }

        public ErrorCode GetUnitDataFromCommand(string message, UnitData unitData)
        {
            string[] strArray = new string[128];
            int num2 = StringFormat.mGetParamString(message, ref strArray);
            // The request holds one ID plus up to nine data values; none or eleven parameters are
            // rejected.
            if (num2 < 1 || 10 < num2)
            {
                return ErrorCode.PARAMETER_ERROR;
            }

            int num;
            if (!int.TryParse(strArray[0], out num))
            {
                return ErrorCode.PARAMETER_ERROR;
            }
            int numberOfCommandLink = unitData.UnitProduct.UnitSpecifications.CommandEditSpec.NumberOfCommandLink;
            int caseIndex = -1;
            // Only the first NumberOfCommandLink entries are searched. The loop does not stop at a
            // match, so when IDs repeat, the last matching entry is used.
            for (int num1 = 0; num1 <= numberOfCommandLink - 1; num1++)
            {
                if (unitData.UnitCommandLink[num1].ID == num)
                {
                    caseIndex = num1;
                }
            }
            if (caseIndex == -1)
            {
                return ErrorCode.PARAMETER_ERROR;
            }

            var commandLink = unitData.UnitCommandLink[caseIndex];
            // The data values are all parameters after the ID. With only the ID present, the array
            // is empty and LinkData becomes an empty list.
            var struCount = num2 - 1;
            var struData = new int[struCount];

            // Every value is parsed into a separate array first, so a bad value returns an error
            // while the link's LinkData stays unchanged.
            for (int arrayIndex = 0; arrayIndex <= struCount - 1; arrayIndex++)
            {
                if (!int.TryParse(strArray[arrayIndex + 1], out struData[arrayIndex]))
                {
                    return ErrorCode.PARAMETER_ERROR;
                }
            }
            // For example, parameters 5,1,2 set the link with ID 5 to LinkData [1,2].
            commandLink.LinkData = struData.ToList();
            return ErrorCode.NORMAL;
        }

        public string GetReceiveCommandFromUnitData(string sendCommand, UnitData unitData)
        {
            // The reply is the request unchanged.
            return sendCommand;
        }

        public override string CheckCommandFormat { get; protected set; } = "@SCC";
    }
}
