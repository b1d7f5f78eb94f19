/*
 * Names the three kinds of template a command can start from.
 */
using System.Text;

namespace CmdEditProgram
{
    /// <summary>
    /// コマンド雛形の種別
    /// </summary>
    public enum CommandTemplateType
    {
        Ascii,
        PJLink,
        Maker
    }
}
