/*
 * One send pattern, DEFAULT, covers setting the gateway address.
 */
namespace CmdEditProgram
{
    /// <summary>
    /// 機器に送信するコマンドでゲートウェイアドレスを設定する際のパターン
    /// </summary>
    public enum SendCommandPatternSetGatewayAddress
    {
        DEFAULT
    }
}
