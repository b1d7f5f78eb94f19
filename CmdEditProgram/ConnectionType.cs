namespace CmdEditProgram
{
    /// <summary>
    /// 接続種別
    /// </summary>
    public enum ConnectionType
    {
        LAN,
        RS232C,
    }
}
