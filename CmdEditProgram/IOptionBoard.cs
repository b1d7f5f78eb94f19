/*
 * Exposes an integer option board value for reading and writing.
 */
namespace CmdEditProgram
{
    interface IOptionBoard
    {
        int OptionBoad { get; set; }
    }
}
