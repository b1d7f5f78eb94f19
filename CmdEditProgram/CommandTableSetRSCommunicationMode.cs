/*
 * Builds and parses the @SCF text command, which carries one mode value per UnitRSCommunication
 * entry of a UnitData. GetTableGetCommandFromUnitData hands out one of two builders by pattern.
 * The default builder writes a product-dependent serial number followed by the mode. The other
 * builder writes only the mode of the entry at the given index. GetTableProcessForCommand hands
 * out GetUnitDataFromCommand, which reads a port number and a mode from an incoming message and
 * stores the mode into one entry or into a run of entries.
 */
using System;
using System.Collections.Generic;
using GeneralPurpose;

namespace CmdEditProgram
{
    /// <summary>
    /// クライアント送信コマンドテーブル
    /// SET専用
    /// @SCFコマンド
    /// </summary>
    class CommandTableSetRSCommunicationMode : ClientCommandTable<PatternSetRSCommunicationMode>
    {
        /// <summary>
        /// Rebuilds the pattern-to-builder table on every call and then indexes it, so the field
        /// always holds the table from the last call; a pattern that is not registered makes the
        /// Dictionary indexer throw KeyNotFoundException.
        /// </summary>
        public override Func<object, UnitData, string> GetTableGetCommandFromUnitData(PatternSetRSCommunicationMode pattern)
        {
            TableGetCommandFromUnitData = new Dictionary<PatternSetRSCommunicationMode, Func<object, UnitData, string>>()
            {
                {PatternSetRSCommunicationMode.SEND_DEFAULT, GetSendCommandFromUnitData },
                {PatternSetRSCommunicationMode.SEND_DONT_SPECIFY_NUMBER, GetCommandFromUnitDataEX32 },
            };
            return TableGetCommandFromUnitData[pattern];
        }

        /// <summary>
        /// Same rebuild-then-lookup scheme for incoming messages; only PROCESS_DEFAULT is
        /// registered, so any other pattern throws KeyNotFoundException.
        /// </summary>
        public override Func<string, object, ErrorCode> GetTableProcessForCommand(PatternSetRSCommunicationMode pattern)
        {
            TableGetUnitDataFromCommand = new Dictionary<PatternSetRSCommunicationMode, Func<string, object, ErrorCode>>()
            {
                {PatternSetRSCommunicationMode.PROCESS_DEFAULT, GetUnitDataFromCommand },
            };
            return TableGetUnitDataFromCommand[pattern];
        }

        /// <summary>
        /// コード解釈用フォーマットを取得する
        /// </summary>
        public override string CheckCommandFormat { get; protected set; } = "@SCF";

        /// <summary>
        /// 送信コマンドを作成する
        /// </summary>
        /// <param name="parameter"></param>
        /// <param name="unitData"></param>
        /// <returns></returns>
        public string GetSendCommandFromUnitData(object parameter, UnitData unitData)
        {
            // A null unitData throws, while a parameter that is not a boxed int yields an empty
            // string instead of a command.
            if (unitData == null) { throw new ArgumentNullException(); }
            if (!(parameter is int)) { return string.Empty; }

            int portNumber = Convert.ToInt32(parameter);
            
            int serialNo = portNumber;
            string product = unitData.UnitProduct.ProductName;
            // The serial number written into the command equals the port number except for the
            // first product name, where port 3 becomes 4; ports 1 and 2, and any other port, keep
            // their own number. Example: port 3 on that product gives "@SCF,4,...".
            switch (product)
            {
                case "MSD-801UHD":
                    switch (portNumber)
                    {
                        case 1:
                        case 2:
                            serialNo = portNumber;
                            break;
                        case 3:
                            serialNo = 4;
                            break;
                    }
                    break;
                case "MSD-802UHD":
                case "MSD-701UHD":
                case "MSD-702UHD":
                    serialNo = portNumber;
                    break;
                default:
                    serialNo = portNumber;
                    break;
            }


            string command = "@SCF" + ","
                                        + serialNo.ToString();

            // The stored setting is located separately from the serial number: ConvertFromPort's
            // result is treated as 1-based, hence the minus one. The mode of that entry is
            // appended, so mode 2 gives "@SCF,4,2".
            int index = RSCommunicatiionPattern.ConvertFromPort(product, portNumber) - 1;
            var rsCommunication = unitData.UnitRSCommunication[index];
            return command + "," + rsCommunication.Mode.Value.ToString();
        }


        public string GetCommandFromUnitDataEX32(object parameter, UnitData unitData)
        {
            if (unitData == null)
            {
                throw new ArgumentNullException();
            }
            if (!(parameter is int))
            {
                return string.Empty;
            }

            // The parameter is used directly as a zero-based index, with no product mapping and no
            // serial-number field, so parameter 0 yields "@SCF,<mode of entry 0>".
            int serialNo = Convert.ToInt32(parameter);

            string command = "@SCF";

            var rsCommunication = unitData.UnitRSCommunication[serialNo];
            return command + "," + rsCommunication.Mode.Value.ToString();
        }

        /// <summary>
        /// 解釈したコマンドをメインデータに代入する
        /// </summary>
        /// <param name="message"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public ErrorCode GetUnitDataFromCommand(string message, object data)
        {
            if (data == null)
            {
                return ErrorCode.UNDIFINED_ERROR;
            }
            if (!(data is UnitData))
            {
                return ErrorCode.UNDIFINED_ERROR;
            }
            UnitData value = (UnitData)data;

            string[] param = new string[128];
            // param[0] is the port and param[1] the new mode; the returned count is not checked,
            // so a slot left null fails int.TryParse and yields PARAMETER_ERROR.
            int num = StringFormat.mGetParamString(message, ref param, true);

            int portLAN = value.UnitProduct.UnitSpecifications.PortSpec.NumberOfPortLAN;

            int portNumber;
            if (!int.TryParse(param[0], out portNumber))
            {
                return ErrorCode.PARAMETER_ERROR;
            }

            int newMode;
            if (!int.TryParse(param[1], out newMode))
            {
                return ErrorCode.PARAMETER_ERROR;
            }

            
                // Port 0 applies the mode to entries 0 through portLAN-1; with portLAN 2, entries
                // 0 and 1 are updated.
                if (portNumber == 0)
                {
                    for (int num2 = 0; num2 <= portLAN - 1; num2++)
                    {
                        value.UnitRSCommunication[num2].Mode.IfCanTrySetValue(newMode);
                    }
                }
                else
                {
                    // Any other port must lie in 1..portLAN, with the range taken from the LAN
                    // port count, and maps to entry port-1; negative ports are rejected here.
                    if (portNumber < 0 || portLAN < portNumber)
                    {
                        return ErrorCode.PARAMETER_ERROR;
                    }

                    value.UnitRSCommunication[portNumber - 1].Mode.IfCanTrySetValue(newMode);

                }
            

            // NORMAL is returned once parsing and the range check pass; the outcome of
            // IfCanTrySetValue does not affect the returned code.
            return ErrorCode.NORMAL;

        }

    }
}
