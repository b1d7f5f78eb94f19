/*
 * Writes a list of lines to a file in Shift-JIS, replacing any existing content, and reports
 * success as a bool instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace CmdEditProgram
{
    /// <summary>
    /// ファイルに書き込むクラスです。
    /// </summary>
    internal class FileWriter
    {
        /// <summary>
        /// 指定したファイル名で保存する処理を行います。
        /// </summary>
        /// <param name="WriteColumn">保存したい行を指定します。</param>
        /// <param name="fileName">保存したいファイル名を指定します。</param>
        /// <returns>成功した場合はTrue、失敗した場合はFalseを返します。</returns>
        public bool SaveFile(List<string> WriteColumn, string fileName)
        {
            try
            {
                // ファイルを開いて書き込み お尻の932はS-JIS
                using (var sWriter = new StreamWriter(fileName, false, Encoding.GetEncoding(932)))
                {
                    foreach (string RecordLine in WriteColumn)
                    {
                        // WriteLine adds the writer's newline after each entry, so an entry that
                        // already ends in a line break produces an extra empty line.
                        sWriter.WriteLine(RecordLine);
                    }

                    return true;
                }
            }
            catch (Exception Err)
            {
                Console.WriteLine("SaveFile Error !!! " + Err.Message);
                return false;
            }
        }
    }
}
