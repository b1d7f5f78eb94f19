/*
 * Parses the configuration file into an ApplicationConfiguration by fixed entry position, the
 * reverse of ConfigFileWriter. FileReader supplies the lines. Read checks the title and the
 * connection entry, and returns null when the file cannot be read or either check fails.
 */
using System;

namespace CmdEditProgram
{
    internal class ConfigFileReader
    {
        private FileReader ThisFileReader;

        public ConfigFileReader(FileReader reader)
        {
            this.ThisFileReader = reader;
        }

        /// <summary>
        /// 指定したファイルをパースして、コンフィグファイルクラスに格納しています。
        /// </summary>
        /// <param name="fileName">読み込むファイル名です。</param>
        /// <returns>読み込んだ設定です。失敗した場合はnullを返します。</returns>
        public ApplicationConfiguration Read(string fileName)
        {
            ApplicationConfiguration configurationFile = new ApplicationConfiguration();

            // 読み込むカラムの数と同じスペースを作成
            string[] ReadColumn = new string[ApplicationConfiguration.COLUMN_OF_FILE];

            // ファイルの読込が完了したら
            if (this.ThisFileReader.ReadFile(ref ReadColumn, fileName))
            {
                //ファイルタイトルが一致しないならエラー
                if (ReadColumn[0].IndexOf(ApplicationConfiguration.SOFT_NAME) != 0)
                {
                    return null;
                }

                // The connection entry must parse as an integer; it is the only entry checked with
                // TryParse.
                if (!(int.TryParse(ReadColumn[1], out _)))
                {
                    return null;
                }

                // 1 selects RS-232C and any other integer selects LAN, so both 0 and 2 give LAN.
                if (Convert.ToInt32(ReadColumn[1]) == 1)
                {
                    configurationFile.ConnectFlag = ConnectionType.RS232C;
                }
                else
                {
                    configurationFile.ConnectFlag = ConnectionType.LAN;
                }

                // From here, entries are indexed directly and converted with Convert.ToInt32, and
                // this method has no catch. A non-numeric entry or a file with fewer than 16 lines
                // therefore raises an exception to the caller instead of returning null. The enum
                // casts take the stored integers as they are.
                configurationFile.ComPort = Convert.ToInt32(ReadColumn[2]);
                configurationFile.BaudRate = (BaudRate)Convert.ToInt32(ReadColumn[3]);
                configurationFile.DataBit = (DataBit)Convert.ToInt32(ReadColumn[4]);
                configurationFile.ParityCheck = (ParityCheck)Convert.ToInt32(ReadColumn[5]);
                configurationFile.StopBit = (StopBit)Convert.ToInt32(ReadColumn[6]);

                // Entries 7 to 10 hold the four address octets and fill the array that the
                // ApplicationConfiguration constructor allocated.
                for (int i = 0; i <= 3; i++)
                {
                    configurationFile.IPAddress[i] = Convert.ToInt32(ReadColumn[7 + i]);
                }

                configurationFile.PortNumber = Convert.ToInt32(ReadColumn[11]);

                // 指定したIndexを代入
                configurationFile.SettingFileName = ReadColumn[12];
                configurationFile.CommandFileName = ReadColumn[13];
                configurationFile.ListFileName = ReadColumn[14];
                configurationFile.BackupFileName = ReadColumn[15];

                return configurationFile;
            }
            else
            {
                return null;
            }
        }
    }
}
