/*
 * Kinds of link target, numbered from 1, so no member has the default value 0.
 */
namespace CmdEditProgram
{
    public enum LinkType
    {
        Command = 1,
        PowerOn = 2,
        PowerOff = 3,
        Video = 4,
        Audio = 5,
        Window = 6,
        WindowPattern = 7,
        Display = 8
    }
}
