/*
 * Builds and parses the @SCT command, which holds per-port serial communication settings in one of
 * two layouts chosen by RSCommunicatiionPattern.IsAfterMSD701AMPPattern on the product name. One
 * layout carries a serial number and a single Format.Parameter value. The other carries baud rate,
 * data bits, parity and stop bits as separate integers. Sending and parsing both route through
 * that same product test. GetSerialNumber and GetPortConfigIndex translate a port number into the
 * number written in the command and the index of the stored setting. A third builder, registered
 * for SEND_DONT_SPECIFY_NUMBER, writes only the Format.Parameter of the entry at a given index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GeneralPurpose;

namespace CmdEditProgram
{
    /// <summary>
    /// クライアェントが送信するコマンドテーブル
    /// SET代
    /// @SCTコマンド
    /// </summary>
    class CommandTableSetRSCommunicationSetting : ClientCommandTable<PatternSetRSCommunicationSetting>
    {
        /// <summary>
        /// 送信用コード取得デリゲートのコレクションを作成する
        /// </summary>
        protected override void SetTableGetCommandFromUnitData()
        {
            // Maps each send pattern to its builder: SEND_DEFAULT to the product-dependent builder
            // and SEND_DONT_SPECIFY_NUMBER to the index-only builder.
            TableGetCommandFromUnitData = new Dictionary<PatternSetRSCommunicationSetting, Func<object, UnitData, string>>()
            {
                {PatternSetRSCommunicationSetting.SEND_DEFAULT, GetSendCommandFromUnitData },
                {PatternSetRSCommunicationSetting.SEND_DONT_SPECIFY_NUMBER, GetCommandFromUnitDataEX32 },
            };
        }

        /// <summary>
        /// 受信用コード処理実行デリゲートのコレクションを作成する
        /// </summary>
        protected override void SetTableProcessForCommand()
        {
            // Only PROCESS_DEFAULT is mapped for incoming messages; its handler picks the layout
            // by product itself.
            TableGetUnitDataFromCommand = new Dictionary<PatternSetRSCommunicationSetting, Func<string,object, ErrorCode>>()
            {
                {PatternSetRSCommunicationSetting.PROCESS_DEFAULT, GetUnitDataFromCommand },
            };
        }

        /// <summary>
        /// コード解釈用フォーマットを取得する
        /// </summary>
        public override string CheckCommandFormat { get; protected set; } = "@SCT";

        /// <summary>
        /// 送信コマンドを作成する
        /// </summary>
        /// <param name="parameter"></param>
        /// <param name="unitData"></param>
        /// <returns></returns>
        public string GetSendCommandFromUnitData(object parameter, UnitData unitData)
        {
            // Sending and parsing use this same test on the product name, so the @SCT layout of
            // each product is decided in one place.
            if (RSCommunicatiionPattern.IsAfterMSD701AMPPattern(unitData.UnitProduct.ProductName))
            {
                return GetSendCommandFromUnitDataInMSD701AMP(parameter, unitData);
            }
            else
            {
                return GetSendCommandFromUnitDataInMSD54Series(parameter,unitData);
            }
        }


        public string GetCommandFromUnitDataEX32(object parameter, UnitData unitData)
        {
            // A non-int parameter yields an empty string. Otherwise the parameter is a zero-based
            // index into UnitRSCommunication and no serial-number field is written, so 0 gives
            // "@SCT,<Parameter of entry 0>".
            if (!(parameter is int))
            {
                return string.Empty;
            }
            int serialNo = Convert.ToInt32(parameter);

            string command = "@SCT";
            var rsCommunication = unitData.UnitRSCommunication[serialNo];
            return command + "," + rsCommunication.Format.Parameter.ToString();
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

            UnitData unitData = ((UnitData)data);
            // The cast is needed before dispatch to read the product name; each branch handler
            // repeats the null and type checks.
            if (RSCommunicatiionPattern.IsAfterMSD701AMPPattern(unitData.UnitProduct.ProductName))
            {
                return GetUnitDataFromCommandInMSD701AMP(message, data);
            }
            else
            {
                return GetUnitDataFromCommandInMSD54Series(message,data);
            }

        }

        /// <summary>
        /// ポートの設定が保存されているシリアルナンバーを取得する
        /// </summary>
        /// <param name="portParameter"></param>
        /// <param name="product"></param>
        /// <returns></returns>
        private int GetPortConfigIndex(int portParameter, Product product)
        {
            int index=0;
            // Three mappings apply. The four-product group uses a fixed table, the six-product
            // group uses ConvertFromPort treated as 1-based, and every other product uses port-1.
            // Example: port 2 on a default product gives index 1.
            switch(product.ProductName)
            {
                case "MSD-6203":
                case "MSD-6204":
                case "MSD-6206":
                case "MSD-6208":
                    index = GetPortConfigIndexInMSD6208Series(portParameter);
                    break;
                case "MSD-V41UC":
                case "MSD-V42UC":
                case "MSD-V41UT":
                case "MSD-V42UT":
                case "MSD-V61U":
                case "MSD-V62U":
                    index = RSCommunicatiionPattern.ConvertFromPort(product.ProductName, portParameter) - 1;
                    break;
                default:
                    index = portParameter - 1;
                    break;
            }

            return index;
        }

        /// <summary>
        /// 送信コマンドに使用するシリアルナンバーを取得する
        /// </summary>
        /// <param name="portParameter"></param>
        /// <param name="product"></param>
        /// <returns></returns>
        private int GetSerialNumber(int portParameter, Product product)
        {
            // Starts at 0, so for the first product name any port other than 1, 2 or 3 yields
            // serial number 0. Port 3 on that product yields 4, and all other products use the
            // port number unchanged.
            int serialNumber = 0;

            switch (product.ProductName)
            {
                case "MSD-801UHD":
                    switch (portParameter)
                    {
                        case 1:
                        case 2:
                            serialNumber = portParameter;
                            break;
                        case 3:
                            serialNumber = 4;
                            break;
                    }
                    break;

                case "MSD-701UHD":
                case "MSD-702UHD":
                case "MSD-802UHD":

                    serialNumber = portParameter;
                    break;

                default:
                    serialNumber = portParameter;
                    break;
            }


            return serialNumber;
        }

        /// <summary>
        /// MSD-6208系のポートナンバーとインデックスの関係
        /// </summary>
        /// <param name="portParameter"></param>
        /// <returns></returns>

        private int GetPortConfigIndexInMSD6208Series(int portParameter)
        {
            // Ports 1 and 2 map to indexes 0 and 1, port 3 maps to index 3 (index 2 is never
            // produced), and every other port maps to -1.
            int index = -1;
            switch (portParameter)
            {
                case 1: index = 0; break;
                case 2: index = 1; break;
                case 3: index = 3; break;
                default:
                    break;
            }
            return index;
        }

        #region MSD701AMP以前の機種用関数

        /// <summary>
        /// 送信用コードを生成する(MSD701AMP以前の機種用)
        /// </summary>
        /// <param name="unitData"></param>
        /// <returns></returns>
        public string GetSendCommandFromUnitDataInMSD54Series(object parameter, UnitData unitData)
        {
            if (unitData == null) { throw new ArgumentNullException(); }
            if (!(parameter is int)) { return string.Empty; }

            int portNumber = Convert.ToInt32(parameter);

            // The serial number and the storage index are derived independently. On the first
            // product name of GetSerialNumber, port 3 is sent as 4, while GetPortConfigIndex's
            // default case reads index 2.
            int serialNumber = GetSerialNumber(portNumber, unitData.UnitProduct);

            string command = "@SCT" + ","
                                    + serialNumber.ToString(); ;

            int index = GetPortConfigIndex(portNumber, unitData.UnitProduct);
            RSCommunication rsCommunication = unitData.UnitRSCommunication[index];
            // The result has the form "@SCT,<serial>,<Format.Parameter>"; serial 4 with parameter
            // 5 gives "@SCT,4,5".
            return command + "," + rsCommunication.Format.Parameter.ToString();
        }

        /// <summary>
        /// MSD701AMP以前の機種の引数を解釈し、メインデータに代入する
        /// </summary>
        /// <param name="message"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        private ErrorCode GetUnitDataFromCommandInMSD54Series(string message, object data)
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
            int num = StringFormat.mGetParamString(message, ref param, true);

            int portRS = value.UnitProduct.UnitSpecifications.PortSpec.NumberOfPortRS;
            // Exactly two fields are required: the port and the new Format.Parameter value.
            if (num != 2)
            {
                return ErrorCode.PARAMETER_ERROR;
            }

            int portNumber;
            if (!int.TryParse(param[0], out portNumber))
            {
                return ErrorCode.PARAMETER_ERROR;
            }

            int newData;
            if (!int.TryParse(param[1], out newData))
            {
                return ErrorCode.PARAMETER_ERROR;
            }

            // Port 0 writes the value to indexes 0 through portRS-1 directly, whereas a single
            // port is mapped through GetPortConfigIndex.
            if (portNumber == 0)
            {
                for (int num2 = 0; num2 <= portRS - 1; num2++)
                {
                    value.UnitRSCommunication[num2].Format.Parameter = newData;
                }
            }
            else
            {
                // A single port must lie in 1..portRS, with the range taken from the RS port
                // count.
                if (portNumber < 0 || portRS < portNumber)
                {
                    return ErrorCode.PARAMETER_ERROR;
                }
                value.UnitRSCommunication[GetPortConfigIndex(portNumber, value.UnitProduct)].Format.Parameter = newData;
            }

            return ErrorCode.NORMAL;
        }

        #endregion
        #region MSD701AMP以降用関数

        /// <summary>
        /// MSD701AMP以降の機種用送信コマンドを作成する
        /// </summary>
        /// <param name="parameter"></param>
        /// <param name="unitData"></param>
        /// <returns></returns>
        private string GetSendCommandFromUnitDataInMSD701AMP(object parameter, UnitData unitData)
        {
            if (unitData == null) { throw new ArgumentNullException(); }
            if (!(parameter is int)) { return string.Empty; }

            int portNumber = Convert.ToInt32(parameter);

            // The serial number and the storage index come from the same helpers that the other
            // layout uses.
            int serialNumber = GetSerialNumber(portNumber, unitData.UnitProduct);

            string command = "@SCT" + ","
                                    + serialNumber.ToString();

            int index = GetPortConfigIndex(portNumber, unitData.UnitProduct);
            SerialCommunicationParameters serial = unitData.UnitRSCommunication[index].Format;

            // Each field is written as an integer: baud, parity and stop bits as their enum
            // values, and data bits as 0 for Bit_7 and 1 for anything else. A setting with 8 data
            // bits therefore writes 1 in the data field.
            int newbaudData = (int)serial.BaudRate;
            int newDataData = serial.DataBits == DataBit.Bit_7 ? 0 : 1;
            int newParityData = (int)serial.Parity;
            int newStopData = (int)serial.StopBits;

            // string.Join produces "@SCT,<serial>,<baud>,<data>,<parity>,<stop>".
            return command + "," + string.Join(",", new object[] { newbaudData, newDataData, newParityData, newStopData });
        }

        /// <summary>
        /// (MSD701AMP以降用)引数を解釈し、メインデータに代入する
        /// </summary>
        /// <param name="message"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        private ErrorCode GetUnitDataFromCommandInMSD701AMP(string message, object data)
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
            int num = StringFormat.mGetParamString(message, ref param, true);

            int portRS = value.UnitProduct.UnitSpecifications.PortSpec.NumberOfPortRS;
            // Exactly five fields are required: the port, then the four settings in the order the
            // sender writes them.
            if (num != 5)
            {
                return ErrorCode.PARAMETER_ERROR;
            }

            int portNumber;
            if (!int.TryParse(param[0], out portNumber))
            {
                return ErrorCode.PARAMETER_ERROR;
            }
            else
            {
                // Port 0 is not accepted in this layout; the port must be in 1..portRS.
                if (portNumber < 1 || portRS < portNumber)
                {
                    return ErrorCode.PARAMETER_ERROR;
                }

            }
            int newBaudData;
            if (!int.TryParse(param[1], out newBaudData))
            {
                return ErrorCode.PARAMETER_ERROR;
            }

            int newDataData;
            if (!int.TryParse(param[2], out newDataData))
            {
                return ErrorCode.PARAMETER_ERROR;
            }

            int newParityData;
            if (!int.TryParse(param[3], out newParityData))
            {
                return ErrorCode.PARAMETER_ERROR;
            }

            int newStopData;
            if (!int.TryParse(param[4], out newStopData))
            {
                return ErrorCode.PARAMETER_ERROR;
            }

            // Every field is parsed before anything is written, so any PARAMETER_ERROR leaves the
            // stored setting untouched. The entry is chosen as port-1 directly rather than through
            // GetPortConfigIndex.
            RSCommunication rsCommunication = value.UnitRSCommunication[portNumber - 1];
            rsCommunication.Format.BaudRate = (BaudRate)newBaudData;
            // Data bits decode as 0 to Bit_7 and any other value to Bit_8, mirroring the sender's
            // 0/1 encoding; the enum casts store the parsed integers as given.
            rsCommunication.Format.DataBits = newDataData == 0 ? DataBit.Bit_7 : DataBit.Bit_8;
            rsCommunication.Format.Parity = (ParityCheck)newParityData;
            rsCommunication.Format.StopBits = (StopBit)newStopData;

            return ErrorCode.NORMAL;

        }
        #endregion
    }

}
