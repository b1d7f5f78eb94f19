/*
 * Restores a device from a multi-line backup file by sending each saved block back as an SBM
 * command. The first line is the device name and is not sent. Each later non-empty line becomes
 * one command, sent and checked one at a time with a pause between them. A line whose third field
 * is "2" is held back and sent last together with a fixed reboot command. ValidateAllBackupOnly is
 * a separate entry point that checks a file through BackupFileValidater without opening the port.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

namespace CmdEditProgram
{
    /// <summary>
    /// 保存データ復旧制御(MS/DV用)クラス。
    /// </summary>
    class RestoreController2
    {
        private CommandClient CommandClient { get; set; }
        private BackupFileReader2 BackupFileReader { get; set; }
        private BackupFileValidater BackupFileValidater { get; set; }
        private readonly int TimeOut = 300;

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public RestoreController2(
            CommandClient commandClient,
            BackupFileReader2 backupFileReader,
            BackupFileValidater backupFileValidater)
        {
            this.CommandClient = commandClient;
            this.BackupFileReader = backupFileReader;
            this.BackupFileValidater = backupFileValidater;
        }

        /// <summary>
        /// 保存データ復旧制御。
        /// </summary>
        /// <param name="backupFileName">復旧するファイル名。</param>
        /// <returns>復旧結果。</returns>
        public bool Restore(string backupFileName)
        {
            string[] data = this.GetBackupData(backupFileName);
            string deviceName = data.First();

            if (!this.CommandClient.Open())
            {
                return false;
            }

            string validateMessage = string.Empty;
            foreach (string line in data.Skip(1))
            {
                if (string.IsNullOrEmpty(line))
                {
                    continue;
                }
                // The first two fields are dropped, and value[2] is not used. Example:
                // "a,b,2,5,x,DATA" gives "@SDG,SBM,2,5,DATA". A line with fewer than six fields
                // throws IndexOutOfRangeException.
                string[] value = line.Split(',').Skip(2).ToArray();
                string message = string.Join(",", "@SDG", "SBM", value[0], value[1], value[3]);
                // Only the last such line is kept. Earlier lines with "2" are overwritten and
                // never sent.
                if (value[0] == "2")
                {
                    // DataID:Bank設定値のValidateは100ms以上かかるため、最後に行う
                    validateMessage = message;
                }
                else
                {
                    MessageLog messageLog = this.CommandClient.SendRestore(message, TimeOut);
                    if (messageLog.ErrorCode != ErrorCode.NORMAL)
                    {
                        this.CommandClient.Close();
                        return false;
                    }
                    // Blocks the calling thread for one second after each successful send.
                    Task.Delay(1000).Wait();
                }
            }
            // @sdg,rbtコマンドは本体固定値
            string RebootMessage = "@sdg,rbt";
            string[] sendStrings = { validateMessage, RebootMessage };
            // If no line had "2", validateMessage is still the empty string and is passed as is.
            // The result of this send is not checked, so Restore returns true once every earlier
            // block has succeeded.
            this.CommandClient.SendMessage(sendStrings, true, TimeOut, false);
            this.CommandClient.Close();

            return true;
        }

        /// <summary>
        /// ファイルからバックアップデータを取得。
        /// </summary>
        /// <param name="backupFileName">取得するバックアップファイル名。</param>
        /// <returns>バックアップデータ。</returns>
        public string[] GetBackupData(string backupFileName)
        {
            // Restore treats the first returned line as the device name and the rest as blocks, in
            // the order given.
            return this.BackupFileReader.Read(backupFileName);
        }

        /// <summary>
        /// ファイルから取得したバックアップ一式データのValidateを実行する。
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public bool ValidateAllBackupOnly(string filename)
        {
            return this.BackupFileValidater.ValidateAllBackupOnly(filename);
        }
    }
}
