/*
 * Validates and reports the toggle settings of command links. GetUnitDataFromCommand only checks
 * the request. It allows from one to NumberOfCommandExecuteCondition parameters, each an integer
 * from 0 up to that same limit. GetReceiveCommandFromUnitData maps each number n to
 * UnitCommandLink[(n-1)*2] and appends n together with that link's Toggle value.
 */
using GeneralPurpose;
using System;
using System.Collections.Generic;

namespace CmdEditProgram
{
    internal class ServerCommandTableGetCommandLinkToggle : ServerCommandTable<PatternGetCommandLinkToggle>
    {
        protected override void SetTableProcessForCommand()
        {
            // 処理パターン追加
            this.TableGetUnitDataFromCommand1 = new Dictionary<PatternGetCommandLinkToggle, Func<string, UnitData, ErrorCode>>();
            Func<string, UnitData, ErrorCode> func = this.GetUnitDataFromCommand;
            this.TableGetUnitDataFromCommand1.Add(PatternGetCommandLinkToggle.PROCESS_DEFAULT, func);
        }

        protected override void SetTableGetReceiveCommandFromUnitData()
        {
            // 処理パターン追加
            this.TableGetReceiveCommandFromUnitData1 = new Dictionary<PatternGetCommandLinkToggle, Func<string, UnitData, string>>();
            Func<string, UnitData, string> func = this.GetReceiveCommandFromUnitData;
            this.TableGetReceiveCommandFromUnitData1.Add(PatternGetCommandLinkToggle.RETURN_DEFAULT, func);

        }

        public ErrorCode GetUnitDataFromCommand(string message, UnitData unitData)
        {
            string[] strArray = new string[128];
            int num = StringFormat.mGetParamString(message, ref strArray);

            int num2 = unitData.UnitProduct.UnitSpecifications.CommandEditSpec.NumberOfCommandExecuteCondition;
            // One spec value bounds both the parameter count and each value. With a limit of 4,
            // five parameters fail, and so does a single value of 5.
            if (num < 1 || num2 < num)
            {
                return ErrorCode.PARAMETER_ERROR;
            }

            for (int i = 0; i <= num - 1; i++)
            {
                if (!int.TryParse(strArray[i], out int iData))
                {
                    return ErrorCode.PARAMETER_ERROR;
                }
                // The range is inclusive at both ends, 0 through num2.
                if (iData < 0 || num2 < iData)
                {
                    return ErrorCode.PARAMETER_ERROR;
                }
            }
            return ErrorCode.NORMAL;
        }


        public string GetReceiveCommandFromUnitData(string sendCommand, UnitData unitData)
        {
            string result = "@GTG";
            string str;
            // パラメータ解析
            string[] strArray2 = new string[128];
            int num = StringFormat.mGetParamString(sendCommand, ref strArray2);
            int[] array = new int[num];
            for (int num1 = 0; num1 <= num - 1; num1++)
            {
                // Convert.ToInt32 throws on text that is not an integer instead of returning an
                // error reply.
                array[num1] = Convert.ToInt32(strArray2[num1]);
                // Number n reads entry (n-1)*2, so 1, 2 and 3 read entries 0, 2 and 4. A request
                // for 1 and 3 gives "@GTG,1,t,3,t".
                str = unitData.UnitCommandLink[(array[num1] - 1) * 2].Toggle.ToString();
                result = result + "," + array[num1].ToString() + "," + str;
            }
            // 返り値を返す
            return result;
        }

        public override string CheckCommandFormat { get; protected set; } = "@GTG";
    }
}
