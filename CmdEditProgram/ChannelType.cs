namespace CmdEditProgram
{
    /// <summary>
    /// チャンネル種別（トリミングは除く）
    /// </summary>
    public enum ChannelType
    {
        HDMI,
        HDBaseT,
    }
}
