/*
 * Holds the settings of one LAN operation port: mode, port number, PJLink and TCP modes,
 * access-point address and password, tagged with a PortType. Clone copies each setting with
 * IfCanClone, and TakeOver takes each setting from a source while leaving PortType and Name as
 * they are. CommandFileWriter writes the port, access point, TCP, PJLink and password settings,
 * but not Mode.
 */
namespace CmdEditProgram
{
    /// <summary>
    /// LANのポートを制御するクラスです。
    /// </summary>
    internal class LANOperation : ITakeOverable<LANOperation>
    {
        /// <summary>設定がLANか他の設定のポートの種類を、列挙型の値で取得するプロパティです。</summary>
        public PortType PortType { get; private set; }

        /// <summary>モードを取得します。</summary>
        public SettingItems Mode { get; private set; }

        /// <summary>ポート番号の0x1 ～ 0x3fff 、0x6001 ～ 0x61ffを表します。</summary>
        public SettingItems Port { get; private set; }

        /// <summary>PjLinkの接続モードを表します。</summary>
        public SettingItems PjLink { get; private set; }

        /// <summary>アクセスポイントのIPを表します。</summary>
        public AddressSetting AccessPoint { get; private set; }

        /// <summary>TCPの接続モードを表します。</summary>
        public SettingItems Tcp { get; private set; }

        /// <summary>TCPの接続モードの場合のパスワードを表します。</summary>
        public SettingItemsString Password { get; private set; }

        /// <summary>LANのポートを参照する際に使用される文字列</summary>
        public string Name { get; private set; } = "";

        /// <summary>LANOperationクラスのインスタンスを初期化します。</summary>
        /// <param name="mode">モードです。</param>
        /// <param name="port">ポート番号の0x1 ～ 0x3fff 、0x6001 ～ 0x61ffを表します。</param>
        /// <param name="pjLink">PjLinkの接続モードを表します。</param>
        /// <param name="accessPoint">アクセスポイントのIPを表します。</param>
        /// <param name="tcp">TCPの接続モードを表します。</param>
        /// <param name="password">TCPの接続モードの場合のパスワードを表します。</param>
        public LANOperation(PortType type, SettingItems mode, SettingItems port, SettingItems pjLink, AddressSetting accessPoint, SettingItems tcp, SettingItemsString password)
        {
            // There are no null checks here; each setting is stored exactly as passed.
            this.PortType = type;
            this.Mode = mode;
            this.Port = port;
            this.PjLink = pjLink;
            this.AccessPoint = accessPoint;
            this.Tcp = tcp;
            this.Password = password;
        }

        /// <summary>LANOperationクラスのインスタンスを複製します。</summary>
        public LANOperation Clone()
        {
            // The copy keeps PortType, but Name is not passed to the constructor, so the copy
            // starts with the empty initial Name.
            return new LANOperation(this.PortType, this.Mode.IfCanClone(), this.Port.IfCanClone(), this.PjLink.IfCanClone(), this.AccessPoint.IfCanClone(), this.Tcp.IfCanClone(), this.Password.IfCanClone());
        }
        public bool TakeOver(LANOperation source)
        {
            // Each setting is taken over separately, and the method returns true regardless of the
            // individual results.
            this.Mode.IfCanTakeOver(source.Mode);
            this.Port.IfCanTakeOver(source.Port);
            this.PjLink.IfCanTakeOver(source.PjLink);
            this.AccessPoint.IfCanTakeOver(source.AccessPoint);
            this.Tcp.IfCanTakeOver(source.Tcp);
            this.Password.IfCanTakeOver(source.Password);
            return true;
        }

        /// <summary>
        /// Resets each of the six settings through Clear; PortType and Name are not touched.
        /// </summary>
        private void Initialize()
        {
            this.Mode.Clear();
            this.Port.Clear();
            this.PjLink.Clear();
            this.AccessPoint.Clear();
            this.Tcp.Clear();
            this.Password.Clear();
        }
    }
}
