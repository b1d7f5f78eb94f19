/*
 * Builds a multi-part backup by polling the device. For each of sixteen groups it asks how many
 * blocks the group holds, then fetches every block and appends the replies in group-then-block
 * order. The whole list goes to BackupFileWriter2 with the Product. Any non-NORMAL reply abandons
 * the backup and returns a null list, which makes Backup show an error box and return false. The
 * port is opened before polling and closed in finally whatever the outcome.
 */
using System;
using System.Collections.Generic;

namespace CmdEditProgram
{
    /// <summary>
    /// 保存データバックアップ(MS/DV用)制御クラス。
    /// </summary>
    class BackupController2
    {
        private CommandClient CommandClient { get; set; }
        private Product Product { get; set; }

        // タイムアウト時間
        private const int TimeOut = 300;
        private BackupFileWriter2 BackupFileWriter { get; set; }

        public BackupController2(CommandClient commandClient, Product product)
        {
            this.CommandClient = commandClient;
            this.Product = product;
            this.BackupFileWriter = new BackupFileWriter2(new FileWriter(), new FileInfoBRIVIRIOCmdEdit());
        }

        /// <summary>
        /// 保存データバックアップ制御。
        /// </summary>
        /// <param name="fileName">バックアップ先ファイル名。</param>
        /// <returns></returns>
        public bool Backup(string fileName)
        {
            bool result = false;

            try
            {
                // ポートを開く
                this.CommandClient.Open();

                // 各コマンドを実行
                List<string> backupDataMessage = this.GetBackupDataMessageMSDV();
                // Null, not an empty list, marks failure. If every group reports zero blocks, the
                // list is empty but is still written.
                if (backupDataMessage == null)
                {
                    // エラーメッセージ
                    System.Windows.Forms.MessageBox.Show(
                        Properties.Resources.STR023,
                        Properties.Resources.STR_SYSTEM_NAME,
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Error);

                    return false;
                }
                // ファイルセーブ
                result = this.FileSave(backupDataMessage, fileName);
            }
            finally
            {
                // ポートを閉じる
                this.CommandClient.Close();
            }

            return result;
        }

        /// <summary>
        /// バックアップ用メッセージを取得します。
        /// </summary>
        /// <returns>GDコマンドメッセージ</returns>
        private List<string> GetBackupDataMessageMSDV()
        {
            // バックアップファイル用にデータ調整
            List<string> messages = new List<string>();
            
            // i runs from 0 to 15 inclusive, so sixteen GMS requests are sent.
            for (int i=0; i <= 15; i++)
            {
                string messageId_GMS = string.Format("@GDG,GMS,{0}", i);
                MessageLog messageLog = this.CommandClient.SendCommand(messageId_GMS, TimeOut);
                if (messageLog.ErrorCode != ErrorCode.NORMAL)
                {
                    return null;
                }
                // The block count is field index 4 of the comma-split GMS reply. A reply with
                // fewer fields or a non-numeric value throws here, and the port is still closed by
                // Backup's finally. Example: if group 2 reports "3", GBM requests 2,0 then 2,1
                // then 2,2 follow.
                int split = int.Parse(messageLog.Message.Split(',')[4]);
                // A count of zero or less sends no GBM request for that group.
                for (int j = 0; j <= split - 1; j++)
                {
                    string messageId_GBM = string.Format("@GDG,GBM,{0},{1}", i, j);
                    MessageLog messageLog2 = this.CommandClient.SendCommand(messageId_GBM, TimeOut);
                    if (messageLog2.ErrorCode != ErrorCode.NORMAL)
                    {
                        return null;
                    }
                    // Replies are appended in the order fetched. The list itself records no group
                    // or block index.
                    messages.Add(messageLog2.Message);
                }
            }

            return messages;
        }


        /// <summary>
        /// バックアップデータをファイルに保存します。
        /// </summary>
        /// <param name="messages">バックアップデータ</param>
        /// <param name="fileName">バックアップファイル名</param>
        /// <returns></returns>
        private bool FileSave(List<string> messages, string fileName)
        {
            return this.BackupFileWriter.Write(messages, fileName, Product);
        }
    }
}
