/*
 * Only one reply pattern, DEFAULT, exists for getting the command link toggle.
 */
namespace CmdEditProgram
{
    /// <summary>
    /// 機器から返されるコマンドでコマンドリンクトグルを取得する際のパターン
    /// </summary>
    public enum ReturnCommandPatternGetCommandLinkToggle
    {
        DEFAULT
    }
}
