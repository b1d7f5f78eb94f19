/*
 * Appends an exception's time, message and stack trace, then a blank line, to
 * CmdEditProgramError.txt in the user's local application data folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace CmdEditProgram
{
    class FileErrorLog
    {

        public bool Save(Exception e)
        {
            var fileName = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\"
                + "CmdEditProgramError.txt";


            if (string.IsNullOrEmpty(fileName))
            {
                return false;
            }

            // Append mode with code page 932 (Shift_JIS) lets entries accumulate across runs;
            // failing to open or write throws rather than returning false.
            using (StreamWriter Sr = new StreamWriter(fileName, true, Encoding.GetEncoding(932)))
            {
                StackTrace st = new StackTrace(e, true);

                Sr.WriteLine("DateTime:" + DateTime.Now.ToString());
                Sr.WriteLine("Message" + e.Message);
                Sr.WriteLine(st);
                Sr.WriteLine();
            }

            return true;
        }
    }
}
