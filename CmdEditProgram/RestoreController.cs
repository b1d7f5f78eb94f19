/*
 * Restores a device from a backup file whose first entry names the device and whose last entry is
 * a single command string. The command is checked, and when it contains "@MRW,253,255" its first
 * nine characters are replaced by a prefix chosen from ignoreIpAddress. Only after these checks is
 * the port opened. The command is sent without waiting for SWC-2000 over an MsDv connection, and
 * with the timeout otherwise. The port is closed before the reply's error code decides the result.
 */
using System;
using System.Linq;
using System.IO;

namespace CmdEditProgram
{
    /// <summary>
    /// 保存データ復旧制御クラス。
    /// </summary>
    class RestoreController
    {
        private CommandClient CommandClient { get; set; }
        private BackupFileReader BackupFileReader { get; set; }
        private readonly int TimeOut = 300;

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public RestoreController(CommandClient commandClient, BackupFileReader backupFileReader)
        {
            this.CommandClient = commandClient;
            this.BackupFileReader = backupFileReader;
        }
        /// <summary>
        /// 保存データ復旧制御。
        /// </summary>
        /// <param name="backupFileName">復旧するファイル名。</param>
        /// <returns>復旧結果。</returns>
        public bool Restore(string backupFileName, bool ignoreIpAddress)
        {
            string[] data = this.GetBackupData(backupFileName);
            // With a one-entry array, the device name and the command are the same string. An
            // empty array makes First throw.
            string deviceName = data.First();
            string @string = data.Last();
            // An empty command returns false before the port is opened.
            if (string.IsNullOrEmpty(@string))
            {
                return false;
            }
            if (@string.IndexOf("@MRW") < 0)
            {
                throw new FileFormatException();
            }
            if (0 <= @string.IndexOf("@MRW,253,255"))
            {
                if (ignoreIpAddress)
                {
                    // system.dataとnetworkを指定して、復旧対象外をチェックしたら、復旧対象外の値が必ず復旧を通過してしまう。
                    @string = "@MRW,254," + @string.Substring(9);
                }
                else
                {
                    // Substring(9) drops nine characters, the length of "@MRW,253,". A string
                    // starting "@MRW,253,255,..." therefore keeps "255,..." after the new prefix.
                    @string = "@MRW,253," + @string.Substring(9);
                }
            }
            if (!this.CommandClient.Open())
            {
                return false;
            }

            MessageLog messageLog;
            if (0 <= deviceName.IndexOf("SWC-2000") &&
                this.CommandClient.ConnectionType == MsTransportType.MsDv)
            {
                messageLog = this.CommandClient.SendRestoreNoWait(@string);
            }
            else
            {
                messageLog = this.CommandClient.SendRestore(@string, TimeOut);
            }
            // Close comes before the error check, so the port is released whichever way the send
            // went.
            this.CommandClient.Close();
            if (messageLog.ErrorCode != ErrorCode.NORMAL)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// ファイルからバックアップデータを取得。
        /// </summary>
        /// <param name="backupFileName">取得するバックアップファイル名。</param>
        /// <returns>バックアップデータ。</returns>
        public string[] GetBackupData(string backupFileName)
        {
            return this.BackupFileReader.Read(backupFileName);
        }
    }
}
