/*
 * Only one reply pattern, DEFAULT, exists for setting the gateway address.
 */
namespace CmdEditProgram
{
    /// <summary>
    /// 機器から返されるコマンドでゲートウェイアドレスをセットする際のパターン
    /// </summary>
    public enum ReturnCommandPatternSetGatewayAddress
    {
        DEFAULT
    }
}
