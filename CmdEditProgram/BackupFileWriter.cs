/*
 * Saves a backup as two lines handed to FileWriter.SaveFile: a comma-joined header naming the
 * software and product, then the message body unchanged.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace CmdEditProgram
{
    class BackupFileWriter
    {
        private FileWriter FileWriter { get; set; }
        private FileInfo FileInfo { get; set; }

        public BackupFileWriter(FileWriter writer, FileInfo fileInfo)
        {
            this.FileWriter = writer;
            this.FileInfo = fileInfo;
        }

        public bool Write(string message, string name, Product product)
        {
            List<string> list = new List<string>();

            // For example, SOFTB_NAME "X", product name "P" and version "2" give "X,P,2". A comma
            // inside any of these values adds an extra field.
            string SoftName = string.Join(",", this.FileInfo.SOFTB_NAME, product.ProductName, product.ProductVersion);
            list.Add(SoftName);

            string body = message;
            list.Add(body);

            return this.FileWriter.SaveFile(list, name);
        }
    }
}
