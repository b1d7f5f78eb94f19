/*
 * Unit data patterns for setting the RS mode: default, or without a number.
 */
namespace CmdEditProgram
{
    /// <summary>
    /// 機器にセットする値でRS通信モードをセットする際のパターン
    /// </summary>
    public enum SetUnitDataPatternSetRSCommunicationMode
    {
        DEFAULT,
        DONT_SPECIFY_NUMBER
    }
}
