/*
 * One reply pattern, DEFAULT, covers setting the RS communication mode.
 */
namespace CmdEditProgram
{
    /// <summary>
    /// 機器から返されるコマンドでRS通信モードをセットする際のパターン
    /// </summary>
    public enum ReturnCommandPatternSetRSCommunicationMode
    {
        DEFAULT
    }
}
