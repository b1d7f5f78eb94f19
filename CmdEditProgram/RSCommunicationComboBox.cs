/*
 * These values match the Receive (0) and Transmitter (1) parameters in the product serial
 * settings.
 */
namespace CmdEditProgram
{
    /// <summary>
    /// RS-232Cの通信モード（0:受信、1:送信）
    /// </summary>
    public enum RSCommunicationComboBox
    {
        Receiver = 0,
        Transmitter = 1,
    }
}
