/*
 * Describes option output connector types, their count, and whether the option is an input one.
 */
namespace CmdEditProgram
{
    internal interface IOptionConnector
    {
        OptionOutputConnectorType[] OptionOutputConnectorTypes { get; set; }

        int OptionOutputConnectorCount { get; }

        bool IsInputOption { get; set; }
    }
}
