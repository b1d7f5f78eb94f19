/*
 * Reads a backup file into a two-slot string array through the given FileReader. It returns null
 * when ReadFile reports failure, and otherwise the filled buffer.
 */
using GeneralPurpose;

namespace CmdEditProgram
{
    class BackupFileReader
    {

        private FileReader ThisFileReader;

        public BackupFileReader(FileReader fileReader)
        {
            ThisFileReader = fileReader;
        }

        public string[] Read(string fileName)
        {

            string[] buf = new string[2];
            if (!this.ThisFileReader.ReadFile(ref buf, fileName))
            {
                return null;
            }

            _ = buf[0];
            _ = buf[1];

            return buf;
        }
    }
}
