/*
 * Port modes, numbered so that Normal is 0 and thus the default value.
 */
namespace CmdEditProgram
{
    public enum PortMode
    {
        Normal = 0,
        Tally = 1,
        CEC = 2
    }
}
