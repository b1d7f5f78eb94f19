/*
 * One unit data pattern, DEFAULT, covers setting the gateway address.
 */
namespace CmdEditProgram
{
    /// <summary>
    /// 機器にセットする値でゲートウェイアドレスをセットする際のパターン
    /// </summary>
    public enum SetUnitDataPatternSetGatewayAddress
    {
        DEFAULT
    }
}
