/*
 * Command-link toggle state, kept as 0 for off and 1 for on.
 */
namespace CmdEditProgram
{
    /// <summary>
    /// コマンドリンクのトグル機能の有効性（1が有効、0が無効）
    /// </summary>
    public enum ToggleStatus
    {
        OFF = 0,
        ON = 1,
    }
}
