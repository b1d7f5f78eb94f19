/*
 * Decides whether a backup file was produced for one of a fixed set of device models by reading
 * its first line, the header BackupFileWriter2 writes as software name, product name and version.
 */
using System.IO;

namespace CmdEditProgram
{
    class BackupFileValidater
    {
        private FileReader FileReader { get; set; }
        public BackupFileValidater(FileReader fileReader)
        {
            this.FileReader = fileReader;

        }

        public bool ValidateAllBackupOnly(string fileName)
        {
            string[] s_readFileData = new string[9999999];

            if (this.FileReader.ReadFile(ref s_readFileData, fileName) == false)
            {
                return false;
            }


            //作成元ファイル
            string firstLine = s_readFileData[0];
            // A header without a comma is a format error rather than a mismatch, so it throws
            // FileFormatException instead of returning false.
            if (!firstLine.Contains(","))
            {
                throw new FileFormatException();
            }
            string[] tempString = firstLine.Split(',');
            if(2 > tempString.Length)
            {
                throw new FileFormatException();
            }
            // The second field is the product name; it must equal one of the case labels exactly,
            // including letter case.
            string toolName = tempString[1];

            switch (toolName)
            {
                case "MSD-V41U":
                case "MSD-V42U":
                case "MSD-V41UC":
                case "MSD-V42UC":
                case "MSD-V41UT":
                case "MSD-V42UT":
                case "MSD-V61U":
                case "MSD-V62U":
                case "ICP-V41U":
                    return true;


                default:
                    return false;

            }



        }



    }
}
