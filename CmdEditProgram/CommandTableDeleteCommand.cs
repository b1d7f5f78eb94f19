/*
 * Builds and handles the delete command named by CheckCommandFormat. Each of the two dispatch
 * tables maps its single default pattern to one of this class's methods.
 */
using System;
using System.Collections.Generic;
using GeneralPurpose;
namespace CmdEditProgram
{
    class CommandTableDeleteCommand : ClientCommandTable<PatternDeleteCommand>
    {
        public override string CheckCommandFormat { get; protected set; } = "@DEC";

        /// <summary>
        /// Each table holds exactly one entry, so a lookup for any other pattern value finds
        /// nothing.
        /// </summary>
        protected override void SetTableGetCommandFromUnitData()
        {
            TableGetCommandFromUnitData = new Dictionary<PatternDeleteCommand, Func<object, UnitData, string>>();
            Func<object, UnitData, string> assign = new Func<object, UnitData, string>(this.GetSendCommandFromUnitData);
            TableGetCommandFromUnitData.Add(PatternDeleteCommand.SEND_DEFAULT, assign);
        }
        protected override void SetTableProcessForCommand()
        {
            TableGetUnitDataFromCommand = new Dictionary<PatternDeleteCommand, Func<string, object, ErrorCode>>();
            Func<string, object, ErrorCode> assign = new Func<string, object, ErrorCode>(GetUnitDataFromCommand);
            TableGetUnitDataFromCommand.Add(PatternDeleteCommand.PROCESS_DEFAULT, assign);
        }
        public string GetSendCommandFromUnitData(object parameter, UnitData unitData)
        {
            // The parameter must be a boxed int key; any other value, null included, throws before
            // the command is built, and unitData is not read.
            if (!(parameter is int)) throw new ArgumentNullException();

            int key = (int)parameter;

            // Example: key 5 gives "@DEC,5".
            return CheckCommandFormat + "," + key;
        }
        public ErrorCode GetUnitDataFromCommand(string message, object data)
        {
            //カスタムフォーマットであるためカットする
            if (data == null) return ErrorCode.UNDIFINED_ERROR;
            // The reply message is not parsed; a UnitData argument is only type-checked and left
            // unchanged, so any UnitData yields NORMAL.
            if (!(data is UnitData)) return ErrorCode.UNDIFINED_ERROR;

            UnitData unitData = (UnitData)data;

            return ErrorCode.NORMAL;
        }
    }
}
