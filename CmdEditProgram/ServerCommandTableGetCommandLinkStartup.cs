/*
 * Checks and reports the start-up status of command links, addressed by a 1-based link number that
 * maps to entry (n-1)*2 of unitData.UnitCommandLink. GetUnitDataFromCommand walks every parameter
 * and splits even and odd positions into two integer arrays. It returns PARAMETER_ERROR at the
 * first value that does not parse, and NORMAL once all parse. GetReceiveCommandFromUnitData turns
 * each requested link number into a number/status pair in the reply.
 */
using GeneralPurpose;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CmdEditProgram
{
    internal class ServerCommandTableGetCommandLinkStartup : ServerCommandTable<PatternGetCommandLinkStartup>
    {
        protected override void SetTableProcessForCommand()
        {

            // 処理パターン追加
            this.TableGetUnitDataFromCommand1 = new Dictionary<PatternGetCommandLinkStartup, Func<string, UnitData, ErrorCode>>();
            Func<string, UnitData, ErrorCode> func = this.GetUnitDataFromCommand;
            this.TableGetUnitDataFromCommand1.Add(PatternGetCommandLinkStartup.PROCESS_DEFAULT, func);
        }

        protected override void SetTableGetReceiveCommandFromUnitData()
        {

            // 処理パターン追加
            this.TableGetReceiveCommandFromUnitData1 = new Dictionary<PatternGetCommandLinkStartup, Func<string, UnitData, string>>();
            Func<string, UnitData, string> func = this.GetReceiveCommandFromUnitData;
            this.TableGetReceiveCommandFromUnitData1.Add(PatternGetCommandLinkStartup.RETURN_DEFAULT, func);

        }

        public ErrorCode GetUnitDataFromCommand(string message, UnitData unitData)
        {
            string[] writeArray = new string[128];
            int num5 = StringFormat.mGetParamString(message, ref writeArray);
            // arrayA takes values from even positions and arrayS takes values from odd positions,
            // both stored at position count.
            int[] arrayA = new int[128];
            int[] arrayS = new int[128];
            int count = 0;
            // パラメータ取得
            for (int num2 = 0; num2 <= num5 - 1; num2++)
            {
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
                }
                count += 1;
            }

            return ErrorCode.NORMAL;
        }

        public string GetReceiveCommandFromUnitData(string sendCommand, UnitData unitData)
        {
            // No comma follows the header, because each pair below adds its own leading comma.
            string result = "@GUP";
            // パラメータ取得
            string[] strArray2 = new string[128];
            int num = StringFormat.mGetParamString(sendCommand, ref strArray2);
            int[] array = new int[num];
            for (int num1 = 0; num1 <= num - 1; num1++)
            {
                // Every parameter is a link number, and Convert.ToInt32 throws on text that is not
                // an integer instead of returning an error reply.
                array[num1] = Convert.ToInt32(strArray2[num1]);
                // Numbers below 1, and numbers whose mapped index (n-1)*2 falls past the end, are
                // rejected. With 4 links, number 2 maps to index 2 and passes, while number 3 maps
                // to index 4 and fails.
                if (array[num1] < 1 || unitData.UnitCommandLink.Count() <= (array[num1] - 1) * 2)
                {
                    return ErrorCodeExtension.ErrorCommand(ErrorCode.PARAMETER_ERROR);
                }
                string str;
                str = unitData.UnitCommandLink[(array[num1] - 1) * 2].StartupStatus.ToString();
                // Numbers 1 and 2 give "@GUP,1,s,2,s", with the statuses read from indexes 0 and
                // 2. No parameters gives just "@GUP".
                result = result + "," + array[num1].ToString() + "," + str;
            }
            // 返り値を返す
            return result;
        }

        public override string CheckCommandFormat { get; protected set; } = "@GUP";
    }
}
