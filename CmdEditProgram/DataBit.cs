namespace CmdEditProgram
{
    /// <summary>
    /// データビット
    /// </summary>
    public enum DataBit
    {
        Bit_8,
        Bit_7,
    }
}
