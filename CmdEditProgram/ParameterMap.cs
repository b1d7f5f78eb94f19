/*
 * Declares an empty generic class ParameterMap with only a parameterless constructor.
 */
namespace CmdEditProgram
{
    class ParameterMap<TEnum>
    {
        public ParameterMap()
        {
        }
    }
}
