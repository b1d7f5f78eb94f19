/*
 * Reads RS-232C port formats with @GCT, choosing one of two protocol variants from the product
 * name through RSCommunicatiionPattern.IsAfterMSD701AMPPattern. The MSD701AMP variant asks about
 * one port ("@GCT,port") and parses a five-field reply into that port's baud rate, data bits,
 * parity and stop bits. The other variant sends a bare "@GCT" and writes each reply field into one
 * port's Format.Parameter. For MSD-6203/6204/6206/6208, that field order is remapped onto port
 * indexes first. Both public entry points make the same product check, so sending and receiving
 * pick the same variant for a given unit.
 */
namespace CmdEditProgram {
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    //-----------------------------------------------------------------
    // 資料：MSD-701AMP_RS232通信プロトコル・コマンド_703-009-101_rev_1_5.pdf
    // 1.1.6    本体側RS232Cポート通信形式
    // 資料：MSD-6201_6203_6204_6206_RS232通信プロトコル・コマンド703-009-001.pdf
    // 1.2.6    本体側RS232Cポート通信形式
    //-----------------------------------------------------------------
    internal class CommandTableGetRSCommunicationSetting : ClientCommandTable<PatternGetRSCommunicationSetting> {
        #region protected
        protected override void SetTableGetCommandFromUnitData() {
            // ReceiveData -> UnitData
            this.TableGetCommandFromUnitData = new Dictionary<PatternGetRSCommunicationSetting, Func<object, UnitData, string>>();

            Func<object, UnitData, string> funcSendCommandFromUnitData = GetSendCommandFromUnitData;
            this.TableGetCommandFromUnitData.Add(PatternGetRSCommunicationSetting.SEND_DEFAULT, funcSendCommandFromUnitData);
        }

        protected override void SetTableProcessForCommand() {
            // Send -> Receive
            this.TableGetUnitDataFromCommand = new Dictionary<PatternGetRSCommunicationSetting, Func<string, object, ErrorCode>>();

            Func<string, object, ErrorCode> funcCommandFromUnitData = GetUnitDataFromCommand;
            this.TableGetUnitDataFromCommand.Add(PatternGetRSCommunicationSetting.PROCESS_DEFAULT, funcCommandFromUnitData);
        }
        #endregion

        #region privateメソッド
        #endregion

        #region constructor
        public CommandTableGetRSCommunicationSetting() : base() { }
        public override string CheckCommandFormat { get; protected set; } = $"@GCT";
        #endregion

        /// <summary>
        /// A null unit throws, because the product name is needed to pick the variant.
        /// </summary>
        public string GetSendCommandFromUnitData(object parameter, UnitData unitData) {
            if (unitData == null) {
                throw new ArgumentNullException();
            }

            if (RSCommunicatiionPattern.IsAfterMSD701AMPPattern(unitData.UnitProduct.ProductName)) {
                return GetSendCommandFromUnitDataInMSD701AMP(parameter, unitData);
            }
            return GetSendCommandFromUnitDataInMSD54Series(parameter, unitData);
        }

        /// <summary>
        /// A null or non-UnitData target returns UNDIFINED_ERROR before the product name is read.
        /// </summary>
        public ErrorCode GetUnitDataFromCommand(string message, object data) {
            if (data == null) {
                return ErrorCode.UNDIFINED_ERROR;
            }
            if (!(data is UnitData)) {
                return ErrorCode.UNDIFINED_ERROR;
            }
            if (RSCommunicatiionPattern.IsAfterMSD701AMPPattern(((UnitData)data).UnitProduct.ProductName)) {
                return GetUnitDataFromCommandInMSD701AMP(message, data);
            }
            return GetUnitDataFromCommandInMSD54Series(message, data);
        }

        private string GetSendCommandFromUnitDataInMSD701AMP(object parameter, UnitData unitData) {
            if (unitData == null) {
                throw new ArgumentNullException();
            }
            // A non-int parameter, null included, yields an empty command string instead of
            // throwing; an int such as 2 gives "@GCT,2".
            if (!(parameter is int)) {
                return string.Empty;
            }
            int portRS = Convert.ToInt32(parameter);
            return $"@GCT,{portRS.ToString()}";
        }

        /// <summary>
        /// This variant takes no port argument, so the parameter is ignored.
        /// </summary>
        private string GetSendCommandFromUnitDataInMSD54Series(object parameter, UnitData unitData) {
            if (unitData == null) {
                throw new ArgumentNullException();
            }
            return $"@GCT";
        }

        /// <summary>
        /// Only the four listed product names use the remapped order; any other product writes
        /// field i to port i.
        /// </summary>
        private int GetUnitRSCommunicationIndex(int parameterPosition, Product product) {
            int index = 0;
            switch (product.ProductName) {
                case "MSD-6203":
                case "MSD-6204":
                case "MSD-6206":
                case "MSD-6208": {
                    index = GetUnitRSCommunicationIndexInMSD6208Series(parameterPosition);
                    break;
                }
                default: {
                    index = parameterPosition;
                    break;
                }
            }
            return index;
        }

        /// <summary>
        /// Fields 0 and 1 go to ports 0 and 1, field 2 goes to port 3, and any later field keeps
        /// its own position as the index. Example: a three-field reply on an MSD-6204 sets ports 0,
        /// 1 and 3 and leaves port 2 untouched.
        /// </summary>
        private int GetUnitRSCommunicationIndexInMSD6208Series(int parameterPosition) {
            int index = -1;
            switch (parameterPosition) {
                case 0: {
                    index = parameterPosition;
                    break;
                }
                case 1: {
                    index = parameterPosition;
                    break;
                }
                case 2: {
                    index = 3;
                    break;
                }
                default: {
                    index = parameterPosition;
                    break;

                }
            }
            return index;
        }

        private ErrorCode GetUnitDataFromCommandInMSD54Series(string message, object data) {
            if (data == null) {
                return ErrorCode.UNDIFINED_ERROR;
            }
            if (!(data is UnitData)) {
                return ErrorCode.UNDIFINED_ERROR;
            }
            UnitData unitData = (UnitData)data;
            string[] parameters = new string[128];
            int count = GeneralPurpose.StringFormat.mGetParamString(message, ref parameters, true);

            int portNumber = unitData.UnitProduct.UnitSpecifications.PortSpec.NumberOfPortRS;
            RSCommunication[] rsPortInfo = unitData.UnitRSCommunication;
            // A unit without an RS port array throws instead of returning an error code.
            if (rsPortInfo == null) {
                throw new ArgumentNullException();
            }
            // The loop stops at the shorter of the field count and the port array, so extra fields
            // are ignored. Fields are parsed one at a time, so when a later field fails to parse,
            // the earlier ones have already been written.
            for (int i = 0; i <= (count - 1); i++) {
                if (rsPortInfo.Length - 1 < i) {
                    break;
                }
                int tempCommandParameter;
                if (!int.TryParse(parameters[i], out tempCommandParameter)) {
                    return ErrorCode.PARAMETER_ERROR;
                }
                int index = GetUnitRSCommunicationIndex(i, unitData.UnitProduct);
                rsPortInfo[index].Format.Parameter = tempCommandParameter;
            }
            return ErrorCode.NORMAL;
        }

        private ErrorCode GetUnitDataFromCommandInMSD701AMP(string message, object data) {
            if (data == null) {
                return ErrorCode.UNDIFINED_ERROR;
            }
            if (!(data is UnitData)) {
                return ErrorCode.UNDIFINED_ERROR;
            }
            UnitData unitData = (UnitData)data;
            string[] parameters = new string[128];
            int count = GeneralPurpose.StringFormat.mGetParamString(message, ref parameters, true);

            int portNumber = unitData.UnitProduct.UnitSpecifications.PortSpec.NumberOfPortRS;
            RSCommunication[] rsPortInfo = unitData.UnitRSCommunication;
            if (rsPortInfo == null) {
                throw new ArgumentNullException();
            }
            // The reply fields are fixed: port, baud rate, data bits, parity, stop bits. All five
            // are parsed before anything is written, so a bad field leaves the port format
            // unchanged.
            int tempCommandParameter;
            if (!int.TryParse(parameters[0], out tempCommandParameter)) {
                return ErrorCode.PARAMETER_ERROR;
            }
            int baudRate;
            if (!int.TryParse(parameters[1], out baudRate)) {
                return ErrorCode.PARAMETER_ERROR;
            }
            int dataBit;
            if (!int.TryParse(parameters[2], out dataBit)) {
                return ErrorCode.PARAMETER_ERROR;
            }
            int parityCheck;
            if (!int.TryParse(parameters[3], out parityCheck)) {
                return ErrorCode.PARAMETER_ERROR;
            }
            int stopBit;
            if (!int.TryParse(parameters[4], out stopBit)) {
                return ErrorCode.PARAMETER_ERROR;
            }
            // The array is indexed with index - 1, so ConvertFromPort's result is treated as
            // 1-based.
            int index = RSCommunicatiionPattern.ConvertFromPort(unitData.UnitProduct.ProductName, tempCommandParameter);
            rsPortInfo[index - 1].Format.BaudRate = (BaudRate)baudRate;
            // A data-bits field of 0 means 7 bits and any other value means 8 bits. Baud rate,
            // parity and stop bits are cast straight to their enums, so the reply's numeric codes
            // must match those enums' values.
            rsPortInfo[index - 1].Format.DataBits = (dataBit == 0 ? DataBit.Bit_7 : DataBit.Bit_8);
            rsPortInfo[index - 1].Format.Parity = (ParityCheck)parityCheck;
            rsPortInfo[index - 1].Format.StopBits = (StopBit)stopBit;
            return ErrorCode.NORMAL;
        }
    }
}
