namespace CmdEditProgram
{
    /// <summary>
    /// 有効・無効（ON/OFF）
    /// </summary>
    public enum EditEnable
    {
        OFF = 0,
        ON = 1,
    }
}
