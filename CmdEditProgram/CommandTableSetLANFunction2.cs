/*
 * Sets the LAN function of one LAN operation entry and applies the echoed fields back to UnitData.
 * GetSendCommandFromUnitData turns a one-based port number into a comma-separated command built
 * from the entry's access point, its PjLink value, and either its TCP value or its password.
 * GetUnitDataFromCommand reads a reply whose entry number is also one-based, checks each field
 * with CanSetValue before writing, and sets Mode to 1. The reply is read at other field positions
 * than the send layout: PjLink at field 6, and TCP or password at field 7.
 */
using System;
using System.Collections.Generic;
using GeneralPurpose;

namespace CmdEditProgram
{
    class CommandTableSetLANFunction2 : ClientCommandTable<PatternSetLANFunction>
    {
        public override string CheckCommandFormat { get; protected set; } = "@SLG";

        protected override void SetTableGetCommandFromUnitData()
        {
            TableGetCommandFromUnitData = new Dictionary<PatternSetLANFunction, Func<object, UnitData, string>>();
            Func<object, UnitData, string> assign = new Func<object, UnitData, string>(this.GetSendCommandFromUnitData);
            TableGetCommandFromUnitData.Add(PatternSetLANFunction.SEND_DEFAULT, assign);
        }
        protected override void SetTableProcessForCommand()
        {
            TableGetUnitDataFromCommand = new Dictionary<PatternSetLANFunction, Func<string, object, ErrorCode>>();
            Func<string, object, ErrorCode> assign = new Func<string, object, ErrorCode>(GetUnitDataFromCommand);
            TableGetUnitDataFromCommand.Add(PatternSetLANFunction.PROCESS_DEFAULT, assign);
        }

        /*以下、Pattern毎の処理を実装する。*/

        /// <summary>
        /// データからコマンドを生成する。
        /// </summary>
        /// <param name="parameter"></param>
        /// <param name="unitData"></param>
        /// <returns></returns>
        public string GetSendCommandFromUnitData(object parameter, UnitData unitData)
        {
            if (unitData == null) throw new ArgumentNullException();
            // A non-int parameter yields an empty string, so no command is built for it.
            if (!(parameter is int)) return string.Empty;

            int optionPort = (int)parameter;
            string rtnCommand = "@SLG,";

            // The port is one-based: port 1 reads UnitLANOperation[0], port 2 reads entry 1.
            int index = optionPort - 1;
            LANOperation lanOperation = unitData.UnitLANOperation[index];
            rtnCommand += optionPort.ToString();
            rtnCommand += ("," + lanOperation.AccessPoint.DotAddress1.ToString());
            rtnCommand += ("," + lanOperation.AccessPoint.DotAddress2.ToString());
            rtnCommand += ("," + lanOperation.AccessPoint.DotAddress3.ToString());
            rtnCommand += ("," + lanOperation.AccessPoint.DotAddress4.ToString());
            // The PjLink value decides the last field: 0 appends the TCP value, and any other
            // value appends the password.
            int pjlinkValue = lanOperation.PjLink.Value;
            rtnCommand += ("," + pjlinkValue.ToString());
            if (pjlinkValue == 0)
            {
                int tcpValue = lanOperation.Tcp.Value;
                rtnCommand += ("," + tcpValue.ToString());
            }
            else
            {
                string password = lanOperation.Password.Value;
                // A null or empty password is left out, so the command then ends after the PjLink
                // field.
                if (string.IsNullOrEmpty(password)) return rtnCommand;  //null文字列対策
                rtnCommand += ("," + password);
            }
            return rtnCommand;
        }

        /// <summary>
        /// コマンドからデータを生成する。
        /// </summary>
        /// <param name="message"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public ErrorCode GetUnitDataFromCommand(string message, object data)
        {
            //カスタムフォーマットであるためカットする
            if (data == null) return ErrorCode.UNDIFINED_ERROR;
            if (!(data is UnitData)) return ErrorCode.UNDIFINED_ERROR;

            UnitData unitData = (UnitData)data;
            string[] str_list = new string[128];
            int parameter_count = StringFormat.mGetParamString(message, ref str_list, true);


            // At least two fields are required before the fixed positions below are read.
            if (parameter_count < 2) return ErrorCode.PARAMETER_ERROR;

            int index;
            // The entry number is one-based in the reply; values above 0 are decremented and 0
            // stays 0, so "2" selects entry 1.
            if (!int.TryParse(str_list[0], out index)) return ErrorCode.PARAMETER_ERROR;
            //LANnumberは自GUI内では0オリジン
            if (0 < index) index--;

            // A NullReferenceException inside this block becomes UNDIFINED_ERROR, and its message
            // is written to the console.
            try
            {
                //いつも取出す。
                LANOperation lanOperation = unitData.UnitLANOperation[index];


                int[] dotAddress = new int[4];
                // Fields 1 to 4 form the access point address; the array is checked as a whole
                // before it is stored.
                if (int.TryParse(str_list[1], out dotAddress[0]) == false) return ErrorCode.PARAMETER_ERROR;
                if (int.TryParse(str_list[2], out dotAddress[1]) == false) return ErrorCode.PARAMETER_ERROR;
                if (int.TryParse(str_list[3], out dotAddress[2]) == false) return ErrorCode.PARAMETER_ERROR;
                if (int.TryParse(str_list[4], out dotAddress[3]) == false) return ErrorCode.PARAMETER_ERROR;
                if (!lanOperation.AccessPoint.CanSetValue(dotAddress)) return ErrorCode.PARAMETER_ERROR;

                int intPjLink;
                // PjLink is taken from field 6, skipping field 5, and the TCP value or the
                // password comes from field 7.
                if (!int.TryParse(str_list[6], out intPjLink)) return ErrorCode.PARAMETER_ERROR;
                if (!lanOperation.PjLink.CanSetValue(intPjLink)) return ErrorCode.PARAMETER_ERROR;

                // With PjLink 0 the TCP value is required and validated; all checks come before
                // the first write, so a failure leaves the entry unchanged.
                if (intPjLink == 0)
                {
                    int intTcp;
                    if (!int.TryParse(str_list[7], out intTcp)) return ErrorCode.PARAMETER_ERROR;
                    if (!lanOperation.Tcp.CanSetValue(intTcp)) return ErrorCode.PARAMETER_ERROR;

                    //パスワードのセットは無し
                    lanOperation.Mode.TrySetValue(1);
                    // The address parts are then stored one by one, followed by PjLink and Tcp;
                    // TrySetValue results are not examined.
                    lanOperation.AccessPoint.DotAddress1 = dotAddress[0];
                    lanOperation.AccessPoint.DotAddress2 = dotAddress[1];
                    lanOperation.AccessPoint.DotAddress3 = dotAddress[2];
                    lanOperation.AccessPoint.DotAddress4 = dotAddress[3];
                    lanOperation.PjLink.TrySetValue(intPjLink);
                    lanOperation.Tcp.TrySetValue(intTcp);
                }
                else
                {
                    // With nonzero PjLink the password is optional and is read only when at least
                    // eight fields arrived; otherwise the stored password and Tcp are kept.
                    if (8 <= parameter_count)
                    {
                        //パスワード
                        string inputPassword = StringFormat.CuteSpace(str_list[7]);
                        // A rejected password returns before Mode, address and PjLink are written.
                        if (!lanOperation.Password.CanSetValue(inputPassword)) return ErrorCode.PARAMETER_ERROR;
                        lanOperation.Password.TrySetValue(inputPassword);
                    }
                    lanOperation.Mode.TrySetValue(1);
                    lanOperation.AccessPoint.DotAddress1 = dotAddress[0];
                    lanOperation.AccessPoint.DotAddress2 = dotAddress[1];
                    lanOperation.AccessPoint.DotAddress3 = dotAddress[2];
                    lanOperation.AccessPoint.DotAddress4 = dotAddress[3];
                    lanOperation.PjLink.TrySetValue(intPjLink);
                }
            }
            catch (NullReferenceException e)
            {
                // The console output is the only trace of the exception; callers receive
                // UNDIFINED_ERROR.
                Console.WriteLine(e.Message);
                return ErrorCode.UNDIFINED_ERROR;
            }

            return ErrorCode.NORMAL;
        }
    }
}
