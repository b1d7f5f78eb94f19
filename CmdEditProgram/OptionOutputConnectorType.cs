/*
 * The members are valued 0 to 2 in order, and the numbers received from the unit are cast to them.
 */
namespace CmdEditProgram
{
    enum OptionOutputConnectorType
    {
        HDBaseT,
        SDVoE,
        CEC
    }
}
