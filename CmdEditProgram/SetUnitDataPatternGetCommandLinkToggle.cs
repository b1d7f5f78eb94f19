/*
 * One unit data pattern, DEFAULT, covers getting the command link toggle.
 */
namespace CmdEditProgram
{
    /// <summary>
    /// 機器にセットする値でコマンドリンクトグルを取得する際のパターン
    /// </summary>
    public enum SetUnitDataPatternGetCommandLinkToggle
    {
        DEFAULT
    }
}
