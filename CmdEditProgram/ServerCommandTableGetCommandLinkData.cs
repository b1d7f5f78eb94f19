/*
 * Answers a request for one command link's data. GetUnitDataFromCommand only validates, and
 * changes nothing. It needs exactly one integer parameter that equals the ID of some entry in
 * unitData.UnitCommandLink. GetReceiveCommandFromUnitData repeats the same parse and lookup on the
 * sent text, then formats that link's LinkData as the reply. The two Set... overrides register
 * each method under the PROCESS_DEFAULT and RETURN_DEFAULT keys of the inherited dictionaries.
 */
using GeneralPurpose;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CmdEditProgram
{
    internal class ServerCommandTableGetCommandLinkData : ServerCommandTable<PatternGetCommandLinkData>
    {
        protected override void SetTableProcessForCommand()
        {
            // 処理パターン追加
            this.TableGetUnitDataFromCommand1 = new Dictionary<PatternGetCommandLinkData, Func<string, UnitData, ErrorCode>>();
            // A new dictionary is built before the Add, so calling this again replaces the table
            // instead of adding a duplicate key, which Add would reject.
            Func<string, UnitData, ErrorCode> func = this.GetUnitDataFromCommand;
            this.TableGetUnitDataFromCommand1.Add(PatternGetCommandLinkData.PROCESS_DEFAULT, func);
        }

        protected override void SetTableGetReceiveCommandFromUnitData()
        {
            // 処理パターン追加
            this.TableGetReceiveCommandFromUnitData1 = new Dictionary<PatternGetCommandLinkData, Func<string, UnitData, string>>();
            Func<string, UnitData, string> func = this.GetReceiveCommandFromUnitData;
            this.TableGetReceiveCommandFromUnitData1.Add(PatternGetCommandLinkData.RETURN_DEFAULT, func);

        }

        public ErrorCode GetUnitDataFromCommand(string message, UnitData unitData)
        {
            string[] strArray = new string[128];
            // num is the parameter count, so no parameters and two or more are rejected alike.
            int num = StringFormat.mGetParamString(message, ref strArray);
            if (num != 1)
            {
                return ErrorCode.PARAMETER_ERROR;
            }


            int num1;
            if (!int.TryParse(strArray[0], out num1))
            {
                return ErrorCode.PARAMETER_ERROR;
            }
            // IDs are matched by value, not by position, so an ID with no matching link is an
            // error even if it is smaller than the list's length.
            if (!unitData.UnitCommandLink.Any(link => link.ID == num1))
            {
                return ErrorCode.PARAMETER_ERROR;
            }
            return ErrorCode.NORMAL;
        }


        public string GetReceiveCommandFromUnitData(string sendCommand, UnitData unitData)
        {
            string result = "@GCC,";
            // パラメータ解析
            string[] receiveSeparateStrings = new string[128];
            StringFormat.mGetParamString(sendCommand, ref receiveSeparateStrings);
            // The parse and lookup are done again here, so the reply does not depend on
            // GetUnitDataFromCommand having run first.
            if (!int.TryParse(receiveSeparateStrings[0], out int commandNo))
            {
                return ErrorCodeExtension.ErrorCommand(ErrorCode.PARAMETER_ERROR);
            }
            var commandLink = unitData.UnitCommandLink.FirstOrDefault(link => link.ID == commandNo);
            if (commandLink == null)
            {
                return ErrorCodeExtension.ErrorCommand(ErrorCode.PARAMETER_ERROR);
            }
            result += commandNo.ToString();

            int num;
            num = commandLink.LinkData.Count;
            // An empty LinkData is sent as an explicit zero, so a field always follows the link
            // number, e.g. "@GCC,3,0".
            if (num == 0)
            {
                result += ",0";
                return result;
            }
            // 返り値生成
            string[] strArray2 = new string[num];
            // Values are appended in list order; ID 3 with LinkData [4,7] gives "@GCC,3,4,7".
            for (int arrayIndex = 0; arrayIndex <= num - 1; arrayIndex++)
            {
                strArray2[arrayIndex] = commandLink.LinkData[arrayIndex].ToString();
                result += "," + strArray2[arrayIndex];
            }
            // 返り値を返す
            return result;
        }

        public override string CheckCommandFormat { get; protected set; } = "@GCC";
    }
}
