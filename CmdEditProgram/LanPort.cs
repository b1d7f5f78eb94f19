namespace CmdEditProgram
{
    /// <summary>
    /// LAN機能のポート番号（23, 80 以外の既定ポート）
    /// </summary>
    public enum LanPort
    {
        Manual = 1100,
    }
}
