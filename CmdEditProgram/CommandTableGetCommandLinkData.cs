/*
 * Handles the @GCC exchange for one command link. GetSendCommandFromUnitData builds the request
 * from a 1-based link number, and GetUnitDataFromCommand parses the reply and replaces that link's
 * LinkData list. The two Set-table overrides each create a new dictionary and register these
 * methods under SEND_DEFAULT and PROCESS_DEFAULT.
 */
namespace CmdEditProgram
{
    using System;
    using System.Collections.Generic;

    internal class CommandTableGetCommandLinkData : ClientCommandTable<PatternGetCommandLinkData>
    {
        public override string CheckCommandFormat { get; protected set; } = "@GCC";

        protected override void SetTableGetCommandFromUnitData()
        {
            this.TableGetCommandFromUnitData = new Dictionary<PatternGetCommandLinkData, Func<object, UnitData, string>>();

            this.TableGetCommandFromUnitData.Add(PatternGetCommandLinkData.SEND_DEFAULT, GetSendCommandFromUnitData);
        }

        protected override void SetTableProcessForCommand()
        {
            this.TableGetUnitDataFromCommand = new Dictionary<PatternGetCommandLinkData, Func<string, object, ErrorCode>>();
            
            this.TableGetUnitDataFromCommand.Add(PatternGetCommandLinkData.PROCESS_DEFAULT, GetUnitDataFromCommand);
        }

        public string GetSendCommandFromUnitData(object parameter, UnitData unitData)
        {
            if(unitData == null)
            {
                throw new ArgumentNullException();
            }

            // Any parameter that is not a boxed int, such as a long or a numeric string, yields an
            // empty string instead of a command.
            if (parameter is int == false)
            {
                return String.Empty;
            }

            int index = Convert.ToInt32(parameter);

            string returnCommand = "@GCC,";

            // The parameter is 1-based: 1 reads UnitCommandLink[0], and 0 or a number past the
            // array throws IndexOutOfRangeException. The request carries the link's ID, not its
            // position.
            int arrayIndex = index - 1;
            CommandLink commandLink = unitData.UnitCommandLink[arrayIndex];
            returnCommand += commandLink.ID.ToString();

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
            int check;

            int parameterNumber = GeneralPurpose.StringFormat.mGetParamString(message, ref messageParameter, true);
            // Accepts 1 to 11 fields: the link ID plus at most ten link values.
            if(parameterNumber < 1 || 11 < parameterNumber)
            {
                return ErrorCode.PARAMETER_ERROR;
            }
            if(int.TryParse(messageParameter[0], out check) == false)
            {
                return ErrorCode.PARAMETER_ERROR;
            }

            int numberOfCommandLink = unitData.UnitProduct.UnitSpecifications.CommandEditSpec.NumberOfCommandLink;
            int indexNumber = -1;
            // Only the first NumberOfCommandLink entries are searched for the ID, and because the
            // loop does not break, the last matching entry wins when IDs repeat.
            for (int i = 0; i <= numberOfCommandLink - 1; i++)
            {
                if (unitData.UnitCommandLink[i].ID == check)
                {
                    indexNumber = i;
                }
            }
            if (indexNumber == -1)
            {
                return ErrorCode.PARAMETER_ERROR;
            }
            
            CommandLink target = unitData.UnitCommandLink[indexNumber];

            int dataLength = parameterNumber - 1;

            List<int> copyData = new List<int>();
            // Fields after the ID are parsed in order and zeros are dropped, so "5,0,3" leaves
            // LinkData as [5,3]. An unparsable field returns before LinkData is touched, so the
            // old list is kept.
            for (int i = 0; i <= dataLength - 1; i++)
            {
                if(int.TryParse(messageParameter[1 + i], out int copy) == false)
                {
                    return ErrorCode.PARAMETER_ERROR;
               }
                if(copy != 0)
                {
                    copyData.Add(copy);
                }
            }

            target.LinkData = copyData;

            return ErrorCode.NORMAL;
        }
    }
}
