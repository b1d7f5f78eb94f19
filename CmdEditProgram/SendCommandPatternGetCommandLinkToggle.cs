/*
 * One send pattern, DEFAULT, covers getting the command link toggle.
 */
namespace CmdEditProgram
{
    /// <summary>
    /// 機器に送信するコマンドでコマンドリンクトグルを取得する際のパターン
    /// </summary>
    public enum SendCommandPatternGetCommandLinkToggle
    {
        DEFAULT
    }
}
