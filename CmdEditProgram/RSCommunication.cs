/*
 * Holds one RS-232C port's SCI mode and serial format, together with its PortType. For each RS
 * port, CommandFileWriter writes the mode value and the format's Parameter.
 */
namespace CmdEditProgram
{
    /// <summary>
    /// 通信情報を扱うインスタンスです。
    /// </summary>
    internal class RSCommunication : ITakeOverable<RSCommunication>
    {
        /// <summary>設定がRSかその他の設定のポートの種類を、列挙型の値で取得するプロパティです。</summary>
        public PortType PortType { get; private set; }

        /// <summary>シリアルコミュニケーションの接続方法を表すSCIプロトコル選択です。0 のときは無効、1 のときは有効です。</summary>
        public SettingItems Mode { get; private set; }

        /// <summary>シリアルコミュニケーションのパラメータを所持するインスタンスです。</summary>
        public SerialCommunicationParameters Format { get; private set; }

        /// <summary>RSCommunicationクラスのインスタンスを初期化します。</summary>
        /// <param name="type">ポートの全設定情報の種類を表す種類です。</param>
        /// <param name="mode">モードです。</param>
        /// <param name="format">シリアルコミュニケーションのパラメータを所持するインスタンスです。</param>
        public RSCommunication(PortType type, SettingItems mode, SerialCommunicationParameters format)
        {
            this.PortType = type;

            this.Mode = mode;

            this.Format = format;
        }
        public RSCommunication Clone()
        {
            // The format is copied with Format.Clone, while the mode goes through IfCanClone.
            return new RSCommunication(this.PortType, this.Mode.IfCanClone(), this.Format.Clone());
        }

        public bool TakeOver(RSCommunication source)
        {
            // The mode is taken over first, so it is applied even when the method then returns
            // false.
            this.Mode.IfCanTakeOver(source.Mode);

            if (this.Format == null) { return false; }
            if (source == null) { return false; }

            if (source.Format == null) { return false; }
            // Only baud rate, data bits, parity and stop bits are copied, field by field, into
            // this instance's existing Format. PortType stays unchanged.
            this.Format.BaudRate = source.Format.BaudRate;
            this.Format.DataBits = source.Format.DataBits;
            this.Format.Parity = source.Format.Parity;
            this.Format.StopBits = source.Format.StopBits;
            return true;
        }
    }
}
