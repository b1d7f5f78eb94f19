/*
 * Sends and applies the IP address of the second LAN communication entry.
 * GetSendCommandFromUnitData appends the text of that entry's IpAddress to CheckCommandFormat.
 * GetUnitDataFromCommand parses exactly four numeric fields from the reply and stores them in the
 * same entry once CanSetValue accepts the whole array. Both methods read index 1 and throw
 * ArgumentException when UnitLANCommunication has fewer than two entries.
 */
using System;
using System.Collections.Generic;
using GeneralPurpose;

namespace CmdEditProgram
{
    class CommandTableSetOptionIPAddress : ClientCommandTable<PatternSetOptionIPAddress>
    {
        public override string CheckCommandFormat { get; protected set; } = "@SBI";

        protected override void SetTableGetCommandFromUnitData()
        {
            TableGetCommandFromUnitData = new Dictionary<PatternSetOptionIPAddress, Func<object, UnitData, string>>();
            Func<object, UnitData, string> assign = new Func<object, UnitData, string>(this.GetSendCommandFromUnitData);
            TableGetCommandFromUnitData.Add(PatternSetOptionIPAddress.SEND_DEFAULT, assign);
        }
        protected override void SetTableProcessForCommand()
        {
            TableGetUnitDataFromCommand = new Dictionary<PatternSetOptionIPAddress, Func<string, object, ErrorCode>>();
            Func<string, object, ErrorCode> assign = new Func<string, object, ErrorCode>(GetUnitDataFromCommand);
            TableGetUnitDataFromCommand.Add(PatternSetOptionIPAddress.PROCESS_DEFAULT, assign);
        }
        public string GetSendCommandFromUnitData(object parameter, UnitData unitData)
        {
            if (unitData == null) throw new ArgumentNullException();
            // Length 0 or 1 means index 1 does not exist, so no command is built.
            if (1 >= unitData.UnitLANCommunication.Length) throw new ArgumentException();

            string rtnCommand = CheckCommandFormat;

            // The body is whatever IpAddress.ToString returns, so the sent address format depends
            // on that type.
            string cmd_body = unitData.UnitLANCommunication[1].IpAddress.ToString();

            // Example: if the body is "10,0,0,5", the command becomes "@SBI,10,0,0,5".
            rtnCommand += ("," + cmd_body);

            return rtnCommand;
        }

        public ErrorCode GetUnitDataFromCommand(string message, object data)
        {
            if (data == null) return ErrorCode.UNDIFINED_ERROR;
            if (!(data is UnitData)) return ErrorCode.UNDIFINED_ERROR;
            UnitData ud = (UnitData)data;
            // The same two-entry requirement as on the send side, raised as an exception rather
            // than an ErrorCode.
            if (1 >= ud.UnitLANCommunication.Length) throw new ArgumentException();

            string[] str_list = new string[128];
            int count = StringFormat.mGetParamString(message, ref str_list, true);

            // Only exactly four fields pass, for example "10,0,0,5"; three or five fields return
            // PARAMETER_ERROR.
            if (count != 4) return ErrorCode.PARAMETER_ERROR;

            int[] dots = new int[4];
            // Each part must parse as an int; the first failure returns before the entry is
            // touched.
            if (!int.TryParse(str_list[0], out dots[0])) return ErrorCode.PARAMETER_ERROR;
            if (!int.TryParse(str_list[1], out dots[1])) return ErrorCode.PARAMETER_ERROR;
            if (!int.TryParse(str_list[2], out dots[2])) return ErrorCode.PARAMETER_ERROR;
            if (!int.TryParse(str_list[3], out dots[3])) return ErrorCode.PARAMETER_ERROR;

            LANCommunication lanCommunication = ud.UnitLANCommunication[1];
            // The whole address is validated first, so a rejected value writes no part of it.
            if (!lanCommunication.IpAddress.CanSetValue(dots)) return ErrorCode.PARAMETER_ERROR;
            lanCommunication.IpAddress.TrySetValue(dots);

            return ErrorCode.NORMAL;
        }
    }
}
