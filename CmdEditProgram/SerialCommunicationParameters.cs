/*
 * Keeps serial settings in two linked forms: the four enum fields and a single packed integer
 * _Parameter. Setting Parameter decodes the integer into the fields. Setting any one of the four
 * properties re-encodes all four into _Parameter before storing the new field, so both forms stay
 * in step when changed through the properties. The file also holds Equals, GetHashCode, a
 * comma-separated text form with Parse, and extensions that turn the enums into numbers or
 * System.IO.Ports values.
 */
using System;
using System.Linq;

namespace CmdEditProgram
{
    class SerialCommunicationParameters
    {
        #region Field

        /// <summary>
        /// Public and writable, so assigning the field directly skips decoding and leaves the four
        /// enum fields as they were.
        /// </summary>
        public Int32 _Parameter;
        private BaudRate _BaudRate;
        private DataBit _DataBits;
        private ParityCheck _Parity;
        private StopBit _StopBits;

        #endregion


        #region Property

        public virtual Int32 Parameter
        {
            get
            {
                return _Parameter;
            }

            set
            {
                // Decoding writes the four fields itself. An out-of-range value such as 72 is
                // rejected, and neither the fields nor _Parameter change.
                if (this.CovertParameterToConnectionSetting(value) == false)
                {
                    return;
                }

                _Parameter = value;
            }
        }

        public BaudRate BaudRate
        {
            get
            {
                return this._BaudRate;
            }
            set
            {
                // Re-encodes with the new baud rate and the three other current fields. _Parameter
                // is written inside that call, before _BaudRate is assigned here.
                if (this.CovertConnectionSettingToParameter(value, this.DataBits, this.Parity, this.StopBits) == false)
                {
                    return;
                }

                this._BaudRate = value;
            }
        }

        public DataBit DataBits
        {
            get
            {
                return this._DataBits;
            }
            set
            {
                if (this.CovertConnectionSettingToParameter(this.BaudRate, value, this.Parity, this.StopBits) == false)
                {
                    return;
                }

                this._DataBits = value;
            }
        }

        public ParityCheck Parity
        {
            get
            {
                return this._Parity;
            }
            set
            {
                if (this.CovertConnectionSettingToParameter(this.BaudRate, this.DataBits, value, this.StopBits) == false)
                {
                    return;
                }

                this._Parity = value;
            }
        }

        public StopBit StopBits
        {
            get
            {
                return this._StopBits;
            }
            set
            {
                if (this.CovertConnectionSettingToParameter(this.BaudRate, this.DataBits, this.Parity, value) == false)
                {
                    return;
                }

                this._StopBits = value;
            }
        }

        #endregion


        #region Method

        public SerialCommunicationParameters Clone()
        {
            // Each initializer assignment re-encodes from the new object's current fields.
            // _Parameter reflects all four settings only after the last assignment, StopBits, has
            // run.
            return new SerialCommunicationParameters()
            {
                BaudRate = this.BaudRate,
                DataBits = this.DataBits,
                Parity = this.Parity,
                StopBits = this.StopBits
            };
        }

        // パラメータをシリアル設定値に変換
        public virtual bool CovertParameterToConnectionSetting(int value)
        {
            // Valid packed values run from 0 to 71, which is 2 stop-bit choices × 3 parity × 2
            // data-bit × 6 baud rates = 72 combinations.
            if ((value < 0) || (71 < value))
            {
                return false;
            }

            // Decoded as mixed radix: the lowest digit (base 2) is stop bits, then parity (base
            // 3), then data bits (base 2), then baud rate. For 23: 23 % 2 = 1 gives Bit_2, 11 % 3
            // = 2 gives Even, 3 % 2 = 1 gives Bit_7, and the remaining 1 gives 9600.
            switch (value % 2)
            {
                case 0:
                    _StopBits = StopBit.Bit_1;                break;

                case 1:
                    _StopBits = StopBit.Bit_2;                break;

                default:
                    break;
            }

            value = value / 2;
            switch (value % 3)
            {
                case 0:
                    this._Parity = ParityCheck.None;          break;

                case 1:
                    this._Parity = ParityCheck.Odd;             break;

                case 2:
                    this._Parity = ParityCheck.Even;           break;

                default:
                    break;
            }

            value = value / 3;
            switch (value % 2)
            {
                case 0:
                    this._DataBits = DataBit.Bit_8;              break;
                    
                case 1:
                    this._DataBits = DataBit.Bit_7;               break;
                    
                default:
                    break;
            }

            value = value / 2;
            // For inputs in range, what remains after the three divisions is 0–5, so each valid
            // value picks a baud rate. Values 60 to 71 give 5, which is 115200.
            switch (value)
            {
                case 0:
                    this._BaudRate = CmdEditProgram.BaudRate.Bps_4800;    break;

                case 1:
                    this._BaudRate = CmdEditProgram.BaudRate.Bps_9600;    break;

                case 2:
                    this._BaudRate = CmdEditProgram.BaudRate.Bps_19200;   break;

                case 3:
                    this._BaudRate = CmdEditProgram.BaudRate.Bps_38400;   break;

                case 4:
                    this._BaudRate = CmdEditProgram.BaudRate.Bps_57600;   break;

                case 5:
                    this._BaudRate = CmdEditProgram.BaudRate.Bps_115200;  break;

                default:
                    break;
            }

            return true;
        }

        // シリアル設定値をパラメータに変換
        public virtual bool CovertConnectionSettingToParameter(BaudRate baudRate, DataBit dataBit,
                                                                                                                ParityCheck parity, StopBit stopBit)
        {
            int value = 0;

            switch (baudRate)
            {
                case CmdEditProgram.BaudRate.Bps_4800:
                    value = 0;                
                    break;

                case CmdEditProgram.BaudRate.Bps_9600:
                    value = 1;
                    break;

                case CmdEditProgram.BaudRate.Bps_19200:
                    value = 2;
                    break;

                case CmdEditProgram.BaudRate.Bps_38400:
                    value = 3;
                    break;

                case CmdEditProgram.BaudRate.Bps_57600:
                    value = 4;
                    break;

                case CmdEditProgram.BaudRate.Bps_115200:
                    value = 5;
                    break;

                default:                                                       
                    // Any baud rate outside the six listed, such as Bps_14400, is packed with
                    // index 3, the same as 38400.
                    value = 3;                                   
                    break;
            }

            // The weights mirror the decoder: stop bits ×1, parity ×2, data bits ×6 and baud index
            // ×12, using the enums' underlying numbers directly. For example, baud index 1 with 1,
            // 2 and 1 for stop, parity and data gives 1 + 4 + 6 + 12 = 23.
            value = (int)stopBit + 2 * (int)parity + (int)dataBit * 6 + value * 12;

            // Results outside 0–83 are refused and leave _Parameter as it was.
            if ((value < 0) || (83 < value))
            {
                return false;
            }

            this._Parameter = value;
            return true;
        }


        public override bool Equals(object obj)
        {
            if (!(obj is SerialCommunicationParameters))
            {
                return false;
            }

            var target = (SerialCommunicationParameters)obj;
            // Only the four enum properties are compared; _Parameter plays no part.
            if (this.BaudRate != target.BaudRate)
            {
                return false;
            }

            if (this.DataBits != target.DataBits)
            {
                return false;
            }

            if (this.Parity != target.Parity)
            {
                return false;
            }

            if (this.StopBits != target.StopBits)
            {
                return false;
            }

            return true;
        }

        public override int GetHashCode()
        {
            // XORs the same four properties that Equals compares, so equal objects get equal hash
            // codes.
            return this.BaudRate.GetHashCode()
                        ^ this.DataBits.GetHashCode()
                        ^ this.Parity.GetHashCode()
                        ^ this.StopBits.GetHashCode();
        }

        public override string ToString()
        {
            // Enum values are written by name, for example "Bps_9600,Bit_8,None,Bit_1", which is
            // the format Parse reads back.
            return String.Join(",", this.BaudRate, this.DataBits, this.Parity, this.StopBits);
        }

        public static SerialCommunicationParameters Parse(string text)
        {
            string[] values = text.Split(',');
            // Exactly four comma-separated parts are required; anything else throws
            // ArgumentException.
            if (values.Count() != 4)
            {
                throw new ArgumentException();
            }

            // Enum.Parse throws ArgumentException for an unknown name, and it also accepts numeric
            // strings.
            BaudRate baudRate = (BaudRate)Enum.Parse(typeof(BaudRate), values[0]);
            DataBit dataBit = (DataBit)Enum.Parse(typeof(DataBit), values[1]);
            ParityCheck parity = (ParityCheck)Enum.Parse(typeof(ParityCheck), values[2]);
            StopBit stopBit = (StopBit)Enum.Parse(typeof(StopBit), values[3]);
            // Assigning through the properties re-encodes _Parameter, as in Clone.
            return new SerialCommunicationParameters()
            {
                BaudRate = baudRate,
                DataBits = dataBit,
                Parity = parity,
                StopBits = stopBit
            };
        }

        #endregion
    }

    public static class BaudRateExtension
    {
        /// <summary>
        /// Maps each named rate to its bits per second; any other value throws
        /// NotImplementedException.
        /// </summary>
        public static int ToInt(this BaudRate baudRate)
        {
            switch (baudRate)
            {
                case BaudRate.Bps_4800:
                    return 4800;

                case BaudRate.Bps_9600:
                    return 9600;

                case BaudRate.Bps_14400:
                    return 14400;

                case BaudRate.Bps_19200:
                    return 19200;

                case BaudRate.Bps_38400:
                    return 38400;

                case BaudRate.Bps_57600:
                    return 57600;

                case BaudRate.Bps_115200:
                    return 115200;

                default:
                    throw new NotImplementedException();
            }
        }
    }

    public static class DataBitExtension
    {
        public static int ToInt(this DataBit dataBit)
        {
            switch (dataBit)
            {
                case DataBit.Bit_8:
                    return 8;

                case DataBit.Bit_7:
                    return 7;

                default:
                    throw new NotImplementedException();
            }
        }
    }

    static public class ParityCheckExtension
    {
        /// <summary>
        /// Maps to the System.IO.Ports parity of the same name; any other value throws
        /// NotImplementedException.
        /// </summary>
        public static System.IO.Ports.Parity ToParity(this ParityCheck parityCheck)
        {
            switch (parityCheck)
            {
                case ParityCheck.None:
                    return System.IO.Ports.Parity.None;

                case ParityCheck.Odd:
                    return System.IO.Ports.Parity.Odd;

                case ParityCheck.Even:
                    return System.IO.Ports.Parity.Even;

                default:
                    throw new NotImplementedException();
            }
        }
    }

    static public class StopBitExtension
    {
        /// <summary>
        /// Maps to one or two System.IO.Ports stop bits; any other value throws
        /// NotImplementedException.
        /// </summary>
        public static System.IO.Ports.StopBits ToStopBits(this StopBit stopBit)
        {
            switch (stopBit)
            {
                case StopBit.Bit_1:
                    return System.IO.Ports.StopBits.One;

                case StopBit.Bit_2:
                    return System.IO.Ports.StopBits.Two;

                default:
                    throw new NotImplementedException();
            }
        }
    }
}
