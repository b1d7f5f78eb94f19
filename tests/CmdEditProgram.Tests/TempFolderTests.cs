using System;
using System.IO;

namespace CmdEditProgram.Tests
{
    /// <summary>Tests that write their files into a temp folder of their own, removed when the test ends.</summary>
    public abstract class TempFolderTests : IDisposable
    {
        protected readonly string folder = Path.Combine(Path.GetTempPath(), "cmdedit-" + Path.GetRandomFileName());

        protected TempFolderTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }
    }
}
