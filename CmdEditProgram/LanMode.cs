/*
 * DLINK is an alias of Transmitter; both have the value 1 and compare equal.
 */
namespace CmdEditProgram
{
    /// <summary>
    /// LAN機能のモード（0:受信、1:送信）
    /// 送信時は接続先（アクセスポイント）を指定する
    /// </summary>
    public enum LanMode
    {
        Receiver = 0,
        Transmitter = 1,
        DLINK = Transmitter,
    }
}
