/*
 * Handles the @GTG exchange for link toggle state. The send side asks for every execute-condition
 * number. The receive side reads (number, toggle) pairs and stores each toggle on the even-indexed
 * UnitCommandLink entry that matches the pair's position.
 */
namespace CmdEditProgram
{
    using System;

    internal class CommandTableGetCommandLinkToggle : ClientCommandTable<PatternGetCommandLinkToggle>
    {
        public override string CheckCommandFormat { get; protected set; } = "@GTG";

        protected override void SetTableGetCommandFromUnitData()
        {
            this.TableGetCommandFromUnitData = new System.Collections.Generic.Dictionary<PatternGetCommandLinkToggle, Func<object, UnitData, string>>();

            this.TableGetCommandFromUnitData.Add(PatternGetCommandLinkToggle.SEND_DEFAULT, GetSendCommandFromUnitData);
        }

        protected override void SetTableProcessForCommand()
        {
            this.TableGetUnitDataFromCommand = new System.Collections.Generic.Dictionary<PatternGetCommandLinkToggle, Func<string, object, ErrorCode>>();

            this.TableGetUnitDataFromCommand.Add(PatternGetCommandLinkToggle.PROCESS_DEFAULT, GetUnitDataFromCommand);
        }

        public string GetSendCommandFromUnitData(object parameter, UnitData unitData)
        {
            if(unitData == null)
            {
                throw new ArgumentNullException();
            }

            string returnCommand = "@GTG";
            int numberOfCommandLink = unitData.UnitProduct.UnitSpecifications.CommandEditSpec.NumberOfCommandExecuteCondition;

            // Lists 1-based condition numbers and stops once i*2 passes the end of
            // UnitCommandLink. With 5 links and 4 conditions this gives "@GTG,1,2,3".
            for (int i = 0; i <= numberOfCommandLink - 1; i++)
            {
                if (unitData.UnitCommandLink.Length <= i * 2)
                {
                    break;
                }
                CommandLink commandLink = unitData.UnitCommandLink[i * 2];
                returnCommand = returnCommand + "," + (i + 1).ToString();
            }
            return returnCommand;
        }

        public ErrorCode GetUnitDataFromCommand(string message, object data)
        {
            if(data == null)
            {
                return ErrorCode.UNDIFINED_ERROR;
            }
            if(data is UnitData == false)
            {
                return ErrorCode.UNDIFINED_ERROR;
            }

            UnitData unitData = (UnitData)data;
            string[] messageParameter = new string[128];

            int parameterNumber = GeneralPurpose.StringFormat.mGetParamString(message, ref messageParameter, true);

            // Pairs are handled by position: pair i reads its toggle from field i*2+1 and writes
            // UnitCommandLink[i*2], and the number in field i*2 is not read. An odd trailing field
            // is ignored because parameterNumber/2 rounds down.
            for (int i = 0; i <= parameterNumber / 2 - 1; i++)
            {
                CommandLink commandLink = unitData.UnitCommandLink[i * 2];
                if(int.TryParse(messageParameter[i * 2 + 1], out int toggle) == false)
                {
                    return ErrorCode.PARAMETER_ERROR;
                }
                // Only the OFF and ON values of ToggleStatus are accepted, and toggles from
                // earlier pairs remain written when a later one fails.
                if(toggle != (int)ToggleStatus.OFF && toggle != (int)ToggleStatus.ON)
                {
                    return ErrorCode.PARAMETER_ERROR;
                }
                commandLink.Toggle = toggle;
            }

            return ErrorCode.NORMAL;
        }
    }
}
