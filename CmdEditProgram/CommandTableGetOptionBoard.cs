/*
 * Queries the option board and stores the single numeric code from the reply on the product. The
 * send side is the bare CheckCommandFormat. The receive side works only when UnitData's product
 * implements IOptionBoard, and otherwise it reports UNDIFINED_ERROR without parsing.
 */
using System;
using System.Collections.Generic;
using GeneralPurpose;

namespace CmdEditProgram
{
    class CommandTableGetOptionBoard : ClientCommandTable<PatternGetOptionBoard>
    {
        public override string CheckCommandFormat { get; protected set; } = "@OPT";

        protected override void SetTableGetCommandFromUnitData()
        {
            TableGetCommandFromUnitData = new Dictionary<PatternGetOptionBoard, Func<object, UnitData, string>>();
            Func<object, UnitData, string> assign = new Func<object, UnitData, string>(this.GetSendCommandFromUnitData);
            TableGetCommandFromUnitData.Add(PatternGetOptionBoard.SEND_DEFAULT, assign);
        }

        protected override void SetTableProcessForCommand()
        {
            TableGetUnitDataFromCommand = new Dictionary<PatternGetOptionBoard, Func<string, object, ErrorCode>>();
            Func<string, object, ErrorCode> assign = new Func<string, object, ErrorCode>(GetUnitDataFromCommand);
            TableGetUnitDataFromCommand.Add(PatternGetOptionBoard.PROCESS_DEFAULT, assign);
        }
        public string GetSendCommandFromUnitData(object parameter, UnitData unitData)
        {
            // unitData is only null-checked; the query carries no arguments, so parameter is
            // ignored.
            if (unitData == null) throw new ArgumentNullException();

            return CheckCommandFormat;
        }

        public ErrorCode GetUnitDataFromCommand(string message, object data)
        {
            if (data == null) return ErrorCode.UNDIFINED_ERROR;
            if (!(data is UnitData)) return ErrorCode.UNDIFINED_ERROR;
            Product product = ((UnitData)data).UnitProduct;
            // Products without an option board are rejected before the message is read.
            if (!(product is IOptionBoard)) return ErrorCode.UNDIFINED_ERROR;
            IOptionBoard board = (IOptionBoard)product;

            string[] str_list = new string[128];
            int parameter_count = StringFormat.mGetParamString(message, ref str_list, true);

            // Exactly one field is accepted; zero fields or several fields give PARAMETER_ERROR.
            if (parameter_count != 1) return ErrorCode.PARAMETER_ERROR;

            int optionCode;
                if (!int.TryParse(str_list[0], out optionCode))
                    return ErrorCode.PARAMETER_ERROR;
            // The parsed code is stored without a CanSetValue check; example: a reply field "3"
            // stores 3.
            board.OptionBoad = optionCode;

            return ErrorCode.NORMAL;
        }
    }
}
