/*
 * Reads a text file as Shift-JIS lines into an array. Before reading an existing file, ReadFile
 * adds a read-allow rule for the Users account through mAddFileSecurity. A failure in that step is
 * only printed, and reading continues.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.AccessControl;

namespace CmdEditProgram
{
    /// <summary>
    /// ファイルに読み込むクラスです。
    /// </summary>
    internal class FileReader
    {
        /// <summary>
        ///  指定したファイル名を読み込み処理を行います。
        /// </summary>
        /// <remarks>ファイルを1行ずつ読み込み、その行を配列にして返しています。</remarks>
        /// <param name="ReadColumn">読み込んだ行を格納する配列です。</param>
        /// <param name="fileName">読み込みたいパス付きのファイル名を指定します。</param>
        /// <returns>成功した場合はTrue、失敗した場合はFalseを返します。</returns>
        public bool ReadFile(ref string[] ReadColumn, string fileName)
        {
            List<string> buffer = new List<string>();

            try
            {
                // A missing file skips the permission step. The StreamReader constructor then
                // throws, and the catch returns false.
                if (File.Exists(fileName))
                {
                    this.mAddFileSecurity(fileName, "Users", FileSystemRights.Read, AccessControlType.Allow);
                }

                // ファイルを開いて読み込み
                using (StreamReader sr = new StreamReader(fileName, System.Text.Encoding.GetEncoding(932))) // 932はシフトJISを意味しています。
                {
                    // 行数をカウント
                    int i = 0;
                    // Reads until Peek reports the end of the stream, so an empty file gives an
                    // empty array and still returns true.
                    while (sr.Peek() > -1)
                    {
                        // 1行ずつ読み込み
                        buffer.Add(sr.ReadLine());
                        i += 1;
                    }
                    // The caller's array is replaced, so its length becomes the file's line count
                    // rather than the size the caller allocated.
                    ReadColumn = buffer.ToArray();

                    // 成功したらTrueを返却
                    return true;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("ReadFile Error !!! " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// ファイルセキュリティを設定します。
        /// </summary>
        public bool mAddFileSecurity(string fileName, string account, FileSystemRights rights, AccessControlType controlType)
        {
            try
            {
                // 現在のセキュリティ情報を取得
                FileSecurity fileSecurity = File.GetAccessControl(fileName);
                // 新しいアクセス権情報を格納するための変数を準備
                FileSystemAccessRule accessRule = new FileSystemAccessRule(account, rights, controlType);
                // 現在のセキュリティ情報に追加
                fileSecurity.AddAccessRule(accessRule);
                // 新しいアクセス権を設定
                File.SetAccessControl(fileName, fileSecurity);
                // The new rule is added to the file's existing access rules rather than replacing
                // them.
                return true;
            }
            catch (Exception Err)
            {
                Console.Write("mAddFileSecurity Error !!! filename=" + fileName + " " + Err.Message);
                return false;
            }
        }
    }
}
