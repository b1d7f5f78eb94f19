/*
 * Produces a backup file from one device reply. Backup opens the client port, has the product's
 * GET_BACKUP menu command build a request from the BackupInfo selection, sends it, and passes a
 * normal reply to BackupFileWriter together with the Product. An empty string is the only failure
 * signal between these steps, and it makes Backup show an error box and return false. The port is
 * closed in a finally block, so it is released on success, on the early return and when a step
 * throws.
 */
namespace CmdEditProgram
{
    /// <summary>
    /// 保存データバックアップ制御クラス。
    /// </summary>
    class BackupController
    {
        private CommandClient CommandClient { get; set; }
        private Product Product { get; set; }

        // タイムアウト時間
        private const int TimeOut = 300;
        private BackupFileWriter BackupFileWriter { get; set; }

        public BackupController(CommandClient commandClient, Product product)
        {
            this.CommandClient = commandClient;
            this.Product = product;
            // Each controller builds its own writer here from new FileWriter and
            // FileInfoBRIVIRIOCmdEdit instances.
            this.BackupFileWriter = new BackupFileWriter(new FileWriter(), new FileInfoBRIVIRIOCmdEdit());
        }

        /// <summary>
        /// 保存データバックアップ制御。
        /// </summary>
        /// <param name="BackupInfo">バックアップ対象情報。</param>
        /// <param name="fileName">バックアップ先ファイル名。</param>
        /// <returns></returns>
        public bool Backup(BackupInfo BackupInfo, string fileName)
        {
            bool result = false;

            try
            {
                // ポートを開く
                this.CommandClient.Open();

                // 各コマンドを実行
                string backupDataMessage = this.GetBackupDataMessage(BackupInfo);
                // Empty covers both a product without GET_BACKUP and a non-NORMAL reply. A device
                // reply whose text is itself empty is treated the same way.
                if (backupDataMessage == string.Empty)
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

            // At this point false can only come from the writer, because failed communication has
            // already returned false or thrown.
            return result;
        }

        /// <summary>
        /// バックアップ用メッセージを取得します。
        /// </summary>
        /// <param name="BackupInfo">バックアップ対象情報。</param>
        /// <returns>GDコマンドメッセージ</returns>
        private string GetBackupDataMessage(BackupInfo BackupInfo)
        {
            // Get Messageメソッドを持つメニューコマンドが存在しない場合、処理終了
            if (!this.Product.UnitMenuCommandTable.ContainsKey(ProductCommand.GET_BACKUP))
            {
                // Nothing is sent in this case, yet Backup still shows the same error as for a
                // failed send.
                return string.Empty;
            }
            string messageId = this.Product.UnitMenuCommandTable[ProductCommand.GET_BACKUP].ToSendCommandFromMenuData(BackupInfo, null);
            MessageLog messageLog = this.CommandClient.SendCommand(messageId, TimeOut);
            // Only a NORMAL error code passes the reply text through. Any other code becomes
            // string.Empty.
            return messageLog.ErrorCode == ErrorCode.NORMAL ? messageLog.Message : string.Empty;
        }


        /// <summary>
        /// バックアップデータをファイルに保存します。
        /// </summary>
        /// <param name="message">バックアップデータ</param>
        /// <param name="fileName">バックアップファイル名</param>
        /// <returns></returns>
        private bool FileSave(string message, string fileName)
        {
            return this.BackupFileWriter.Write(message, fileName, Product);
        }
    }
}
