/*
 * Handles the @SCC exchange for command link data. The send side writes a link's ID followed by
 * its LinkData values, or a single 0 when the list is empty. The receive side looks up the ID
 * among the first two links and overwrites that link's LinkData with as many values as the list
 * already holds.
 */
namespace CmdEditProgram
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    internal class CommandTableSetCommandLinkData : ClientCommandTable<PatternSetCommandLinkData>
    {
        public override string CheckCommandFormat { get; protected set; } = "@SCC";
        
        protected override void SetTableGetCommandFromUnitData()
        {
            this.TableGetCommandFromUnitData = new Dictionary<PatternSetCommandLinkData, Func<object, UnitData, string>>();

            this.TableGetCommandFromUnitData.Add(PatternSetCommandLinkData.SEND_DEFAULT, GetSendCommandFromUnitData);
        }

        protected override void SetTableProcessForCommand()
        {
            this.TableGetUnitDataFromCommand = new Dictionary<PatternSetCommandLinkData, Func<string, object, ErrorCode>>();

            this.TableGetUnitDataFromCommand.Add(PatternSetCommandLinkData.PROCESS_DEFAULT, GetUnitDataFromCommand);
        }

        public string GetSendCommandFromUnitData(object parameter, UnitData unitData)
        {
            if(unitData == null)
            {
                throw new ArgumentNullException();
            }
            if(parameter is int == false)
            {
                return String.Empty;
            }

            // The parameter is 1-based, so 1 reads UnitCommandLink[0], and 0 or a number past the
            // array throws.
            int index = Convert.ToInt32(parameter) - 1;

            string returnCommand = "@SCC,";

            CommandLink commandLink = unitData.UnitCommandLink[index];
            returnCommand += commandLink.ID.ToString();

            int dataLength = commandLink.LinkData.Count;
            // An empty list is sent as ",0", so ID 5 with no data gives "@SCC,5,0". Data [2,7]
            // would give "@SCC,5,2,7".
            if(dataLength == 0)
            {
                return returnCommand = returnCommand + ",0";
            }
            for (int i = 0; i <= dataLength - 1;i++)
            {
                returnCommand = returnCommand + "," + commandLink.LinkData[i].ToString();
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
            if (int.TryParse(messageParameter[0], out int id) == false)
            {
                return ErrorCode.PARAMETER_ERROR;
            }

            // 指定されたIDに対応するCommandLinkの情報へのインデックスを取得
            int lengh = 2;
            int index = -1;

            // Only the first lengh (2) entries are searched, and because the loop does not break,
            // a later duplicate ID wins.
            for (int i = 0; i <= lengh - 1; i++)
            {
                if (unitData.UnitCommandLink[i].ID == id)
                {
                    index = i;
                }
            }
            if (index == -1)
            {
                return ErrorCode.PARAMETER_ERROR;
            }

            CommandLink target = unitData.UnitCommandLink[index];
            // The number of values read equals the current LinkData count, not the field count.
            // With three stored values, fields 1 to 3 are read and any extra fields are ignored,
            // and an empty list stays empty.
            int dataLength = target.LinkData.Count;
            int[] copyData = new int[dataLength];

            for (int i = 0; i <= dataLength - 1; i++)
            {
                // An unparsable field returns before LinkData is replaced, so the old list is
                // kept.
                if(int.TryParse(messageParameter[1 + i], out copyData[i]) == false)
                {
                    return ErrorCode.PARAMETER_ERROR;
                }
            }
            target.LinkData = copyData.ToList();
            
            return ErrorCode.NORMAL;
        }
    }
}
