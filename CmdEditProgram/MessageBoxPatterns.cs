/*
 * Holds the shared dialogs shown around sending and communication. Each method shows a message box
 * with the system name as caption and returns the button the user chose.
 */
using System.Windows.Forms;

namespace CmdEditProgram
{
    /// <summary>
    /// ダイアログを表示するクラスです。
    /// </summary>
    internal static class MessageBoxPatterns
    {
        /// <summary>
        /// データ送信（書き込み）前の確認メッセージを表示します。
        /// </summary>
        /// <returns></returns>
        public static DialogResult ShowMessageConfirmChangingProductToSendData()
        {
            // OK/Cancel question; the caller decides from the DialogResult whether to continue
            // sending.
            return MessageBox.Show(
                Properties.Resources.ConfirmChangingProductToSendData,
                Properties.Resources.STR_SYSTEM_NAME,
                MessageBoxButtons.OKCancel,
                MessageBoxIcon.Question);
        }

        /// <summary>
        /// 通信エラーダイアログが表示されます。（共通）
        /// </summary>
        /// <returns></returns>
        public static DialogResult ShoeErrorMessageCommunicationError()
        {
            // The one error dialog shown for every failed connection, read or write.
            return MessageBox.Show(
                Properties.Resources.STR003,
                Properties.Resources.STR_SYSTEM_NAME,
                MessageBoxButtons.OK,
                MessageBoxIcon.Error);
        }
    }
}
