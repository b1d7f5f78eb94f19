/*
 * Send patterns for setting the RS mode: default, or without a number.
 */
namespace CmdEditProgram
{
    /// <summary>
    /// 機器に送信するコマンドでRS通信モードをセットする際のパターン
    /// </summary>
    public enum SendCommandPatternSetRSCommunicationMode
    {
        DEFAULT,
        DONT_SPECIFY_NUMBER
    }
}
