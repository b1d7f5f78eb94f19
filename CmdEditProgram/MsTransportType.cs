namespace CmdEditProgram
{
    /// <summary>
    /// MS/DV用の接続種別です。
    /// このプログラムの接続は LAN と RS-232C だけなので、どちらの接続とも一致しない値です。
    /// </summary>
    internal static class MsTransportType
    {
        public const ConnectionType MsDv = (ConnectionType)2;
    }
}
