/*
 * Tells whether a parameter holds a single value, a string or an array.
 */
using System;

namespace CmdEditProgram
{
    public enum ParameterType
    {
        Value,
        String,
        Array
    }
}
