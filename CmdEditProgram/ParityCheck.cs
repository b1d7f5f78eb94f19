namespace CmdEditProgram
{
    /// <summary>
    /// パリティチェック
    /// </summary>
    public enum ParityCheck
    {
        None,
        Odd,
        Even
    }
}
