/*
 * Writes a backup file whose first line is a comma-joined header of SOFTB_NAME, the product name
 * and the product version, followed by the messages unchanged.
 */
using GeneralPurpose;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace CmdEditProgram
{
    class BackupFileWriter2
    {
        private FileWriter FileWriter { get; set; }
        private FileInfo FileInfo { get; set; }

        public BackupFileWriter2(FileWriter writer, FileInfo fileInfo)
        {
            this.FileWriter = writer;
            this.FileInfo = fileInfo;
        }

        public bool Write(List<string> messages, string name, Product product)
        {
            List<string> sendData = new List<string>();

            //ソフトウェア名称
            //生成装置
            //生成装置バージョン
            var firstLine = string.Join(",",
                FileInfo.SOFTB_NAME,
                product.ProductName,
                product.ProductVersion);

            sendData.Add(firstLine);
            sendData.AddRange(messages);

            // BackupFileValidater later reads field 1 of this header, so a comma inside SOFTB_NAME
            // would shift the product name out of place.
            return FileWriter.SaveFile(sendData, name);
        }

    }
}
