/*
 * Sets the Toggle value of command links. Parameters are read as pairs, and pair i writes its
 * second value to UnitCommandLink[i*2]. The first value of each pair is not read. The reply echoes
 * the request.
 */
using GeneralPurpose;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CmdEditProgram
{
    internal class ServerCommandTableSetCommandLinkToggle : ServerCommandTable<PatternSetCommandLinkToggle>
    {
        protected override void SetTableProcessForCommand()
        {
            // 処理パターン追加
            this.TableGetUnitDataFromCommand1 = new Dictionary<PatternSetCommandLinkToggle, Func<string, UnitData, ErrorCode>>();
            Func<string, UnitData, ErrorCode> func = this.GetUnitDataFromCommand;
            this.TableGetUnitDataFromCommand1.Add(PatternSetCommandLinkToggle.PROCESS_DEFAULT, func);
        }

        protected override void SetTableGetReceiveCommandFromUnitData()
        {
            // 処理パターン追加
            this.TableGetReceiveCommandFromUnitData1 = new Dictionary<PatternSetCommandLinkToggle, Func<string, UnitData, string>>();
            Func<string, UnitData, string> func = this.GetReceiveCommandFromUnitData;
            this.TableGetReceiveCommandFromUnitData1.Add(PatternSetCommandLinkToggle.RETURN_DEFAULT, func);

        }

        public ErrorCode GetUnitDataFromCommand(string message, UnitData unitData)
        {
            // パラメータ解析
            string[] receiveSeparateStrings = new string[128];
            int num2 = StringFormat.mGetParamString(message, ref receiveSeparateStrings);
            // num2/2 rounds down, so an odd last parameter is ignored. For example, 1,0,2,1 sets
            // entry 0 to 0 and entry 2 to 1.
            for (int num1 = 0; num1 <= num2 / 2 - 1; num1++)
            {
                // Processing stops at the first pair whose entry lies past the end of the list.
                if (unitData.UnitCommandLink.Count() <= num1 * 2)
                {
                    return ErrorCode.PARAMETER_ERROR;
                }
                var iTargIneNo = unitData.UnitCommandLink[num1 * 2];

                if (!int.TryParse(receiveSeparateStrings[num1 * 2 + 1], out int toggle))
                {
                    return ErrorCode.PARAMETER_ERROR;
                }
                // Each pair is written as soon as its value parses, so a later bad pair leaves the
                // earlier toggles changed.
                iTargIneNo.Toggle = toggle;
            }
            return ErrorCode.NORMAL;
        }

        public string GetReceiveCommandFromUnitData(string sendCommand, UnitData unitData)
        {
            return sendCommand;
        }

        public override string CheckCommandFormat { get; protected set; } = "@STG";
    }
}
