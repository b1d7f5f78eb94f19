namespace CmdEditProgram
{
    /// <summary>
    /// 映像の入力チャンネル（0は出力OFF）
    /// </summary>
    public enum VideoChannel
    {
        OutputOff = 0,
    }
}
