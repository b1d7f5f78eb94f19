namespace CmdEditProgram
{
    /// <summary>
    /// ストップビット
    /// </summary>
    public enum StopBit
    {
        Bit_1,
        Bit_2,
    }
}
