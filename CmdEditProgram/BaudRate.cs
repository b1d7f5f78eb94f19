/*
 * Lists serial speeds in rising order; each member's value is its position, 0 to 6, not its rate.
 */
namespace CmdEditProgram
{
    /// <summary>
    /// ボーレート
    /// </summary>
    public enum BaudRate
    {
        Bps_4800,
        Bps_9600,
        Bps_14400,
        Bps_19200,
        Bps_38400,
        Bps_57600,
        Bps_115200
    }
}
