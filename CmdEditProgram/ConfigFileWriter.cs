/*
 * Writes an ApplicationConfiguration as 16 lines in the order ConfigFileReader expects: header,
 * connection flag, comm port, four serial values, four address octets, LAN port, and four file
 * names. ProductModel supplies the header's third field, so set it before calling Write.
 */
using System;
using System.Collections.Generic;

namespace CmdEditProgram
{
    internal class ConfigFileWriter
    {
        /// <summary>ファイルに書き込みするインスタンスの参照を持つプロパティです。</summary>
        private FileWriter ThisFileWriter;

        /// <summary>
        /// Becomes the third header field; a null value leaves that field empty.
        /// </summary>
        public string ProductModel { get; set; }

        public ConfigFileWriter(FileWriter writer)
        {
            this.ThisFileWriter = writer;
        }

        public void Write(ApplicationConfiguration configFile, string fileName)
        {
            try
            {
                // 書き込む文字列を格納する配列
                List<string> WriteColumn = new List<string>();

                // ヘッダーの記述を生成して配列へ追加
                WriteColumn.Add($"{ApplicationConfiguration.SOFT_NAME},{ApplicationConfiguration.SOFT_VERSION},{ProductModel}");

                // 接続の設定を配列へ追加
                if (configFile.ConnectFlag == ConnectionType.RS232C)
                {
                    // 1 marks RS-232C and 0 marks LAN. The reader treats 1 as RS-232C and anything
                    // else as LAN, so the value round-trips.
                    WriteColumn.Add("1");
                }
                else
                {
                    WriteColumn.Add("0");
                }

                // RS232で使用しているのはCOMポートの番号
                WriteColumn.Add(Convert.ToString(configFile.ComPort));

                // ファイルに書き込む際に使用しているのはSelectedIndstなので、値をIntに変更
                int BaudRate = (int)configFile.BaudRate;
                int DataBit = (int)configFile.DataBit;
                int ParityCheck = (int)configFile.ParityCheck;
                int StopBit = (int)configFile.StopBit;

                // 配列に追加
                WriteColumn.Add(Convert.ToString(BaudRate));
                WriteColumn.Add(Convert.ToString(DataBit));
                WriteColumn.Add(Convert.ToString(ParityCheck));
                WriteColumn.Add(Convert.ToString(StopBit));

                // LANのIPアドレスは、Intを格納しているので直接添字から配列へ追加する
                WriteColumn.Add(Convert.ToString(configFile.IPAddress[0]));
                WriteColumn.Add(Convert.ToString(configFile.IPAddress[1]));
                WriteColumn.Add(Convert.ToString(configFile.IPAddress[2]));
                WriteColumn.Add(Convert.ToString(configFile.IPAddress[3]));

                // LANのポート番号を取得し、配列に追加
                WriteColumn.Add(Convert.ToString(configFile.PortNumber));

                // ファイルの名前を配列へ追加
                WriteColumn.Add(Convert.ToString(configFile.SettingFileName));
                // The setting, command, list and backup names must stay in this order, because the
                // reader maps them to entries 12 to 15.
                WriteColumn.Add(Convert.ToString(configFile.CommandFileName));
                WriteColumn.Add(Convert.ToString(configFile.ListFileName));
                WriteColumn.Add(Convert.ToString(configFile.BackupFileName));

                // 指定したファイル名でファイルを保存
                this.ThisFileWriter.SaveFile(WriteColumn, fileName);
            }
            catch (Exception Err)
            {
                Console.WriteLine("mSaveFileMe Error !!! " + Err.Message);
            }
        }
    }
}
