using System.Runtime.CompilerServices;

// The unit stand-in (stubs/UnitStandIn) runs the program's own unit emulation; the tests drive the program's classes.
[assembly: InternalsVisibleTo("UnitStandIn")]
[assembly: InternalsVisibleTo("CmdEditProgram.Tests")]
