namespace CmdEditProgram
{
    /// <summary>
    /// 音声の入力チャンネル（0は出力OFF）
    /// </summary>
    public enum AudioChannel
    {
        OutputOff = 0,
    }
}
