/*
 * Holds the four contact-pin control choices, valued 0 to 3.
 */
namespace CmdEditProgram
{
    /// <summary>
    /// 接点ピンの制御内容（STR_EXTERNAL_COMMAND_PIN_CONTROL1～4）
    /// </summary>
    public enum ContactPinControl
    {
        Control1 = 0,
        Control2 = 1,
        Control3 = 2,
        Control4 = 3,
    }
}
