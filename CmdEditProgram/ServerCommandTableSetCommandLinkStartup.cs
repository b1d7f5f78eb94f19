/*
 * Sets the start-up status of command links from pairs of a 1-based link number and a status.
 * GetUnitDataFromCommand first parses all parameters into two arrays. It then applies each
 * complete pair to UnitCommandLink[(n-1)*2]. The reply echoes the request.
 */
using GeneralPurpose;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CmdEditProgram
{
    internal class ServerCommandTableSetCommandLinkStartup : ServerCommandTable<PatternSetCommandLinkStartup>
    {
        protected override void SetTableProcessForCommand()
        {

            // 処理パターン追加
            this.TableGetUnitDataFromCommand1 = new Dictionary<PatternSetCommandLinkStartup, Func<string, UnitData, ErrorCode>>();
            Func<string, UnitData, ErrorCode> func = this.GetUnitDataFromCommand;
            this.TableGetUnitDataFromCommand1.Add(PatternSetCommandLinkStartup.PROCESS_DEFAULT, func);
        }

        protected override void SetTableGetReceiveCommandFromUnitData()
        {

            // 処理パターン追加
            this.TableGetReceiveCommandFromUnitData1 = new Dictionary<PatternSetCommandLinkStartup, Func<string, UnitData, string>>();
            Func<string, UnitData, string> func = this.GetReceiveCommandFromUnitData;
            this.TableGetReceiveCommandFromUnitData1.Add(PatternSetCommandLinkStartup.RETURN_DEFAULT, func);

        }

        public ErrorCode GetUnitDataFromCommand(string message, UnitData unitData)
        {
            string[] writeArray = new string[128];
            int num5 = StringFormat.mGetParamString(message, ref writeArray);
            int[] arrayA = new int[128];
            int[] arrayS = new int[128];
            int count = 0;
            // パラメータ取得
            for (int num2 = 0; num2 <= num5 - 1; num2++)
            {
                // Even positions are link numbers and odd positions are their statuses. count
                // rises only after a status, so it counts complete pairs, and a trailing link
                // number with no status is parsed but never applied.
                if (num2 % 2 == 0)
                {
                    if (!int.TryParse(writeArray[num2], out arrayA[count]))
                    {
                        return ErrorCode.PARAMETER_ERROR;
                    }
                }
                else
                {
                    if (!int.TryParse(writeArray[num2], out arrayS[count]))
                    {
                        return ErrorCode.PARAMETER_ERROR;
                    }
                    count += 1;
                }
            }
            // ステータス更新
            for (int num1 = 0; num1 <= count - 1; num1++)
            {
                // Pairs whose link number is 0 or negative are skipped without an error.
                if (arrayA[num1] > 0)
                {
                    // Number 2 gives index 2. With 4 links, number 3 gives index 4 and fails.
                    int linkIndex = (arrayA[num1] - 1) * 2;
                    if (linkIndex < 0 || unitData.UnitCommandLink.Count() <= linkIndex)
                    {
                        return ErrorCode.PARAMETER_ERROR;
                    }
                    // Pairs are applied in order, so when a later pair fails, the earlier pairs
                    // stay stored.
                    unitData.UnitCommandLink[linkIndex].StartupStatus = arrayS[num1];
                }
            }
            return ErrorCode.NORMAL;
        }

        public string GetReceiveCommandFromUnitData(string sendCommand, UnitData unitData)
        {
            // The reply is the request unchanged.
            return sendCommand;
        }

        public override string CheckCommandFormat { get; protected set; } = "@SUP";
    }
}
