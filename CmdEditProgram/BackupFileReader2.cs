/*
 * Reads a backup file into a string array through the shared FileReader, returning null when
 * ReadFile reports failure.
 */
namespace CmdEditProgram
{
    class BackupFileReader2
    {
        private FileReader ThisFileReader;
        public BackupFileReader2(FileReader fileReader)
        {
            this.ThisFileReader = fileReader;
        }

        public string[] Read(string fileName)
        {
            // The buffer is passed by ref, so the result is whatever ReadFile leaves in it.
            string[] s_readFileData = new string[9999999];

            if (ThisFileReader.ReadFile(ref s_readFileData, fileName) == false)
            {
                //変更しない方がよさそう
                return null;
            }

            return s_readFileData;
        }
    }
}
