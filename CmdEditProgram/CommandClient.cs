/*
 * Sends single commands over the Connection base, which is built from an RS-232C and a LAN
 * connection. Device replies starting with "@ERR," are turned into error codes. SendCommand is the
 * core path, and the restore and retry methods wrap it. SendRestoreNoWait instead calls
 * SendMessage directly.
 */
using BRIVIRIO.IO;

namespace CmdEditProgram
{
    /// <summary>
    /// 機器とコマンド単位で送受信するクラスです。
    /// RS-232C接続とLAN接続の切り替え、オープン、クローズは Connection が行います。
    /// </summary>
    internal class CommandClient : Connection
    {
        /// <summary>コマンドの応答を待つ標準のタイムアウト時間（秒）です。</summary>
        private const int TIMEOUT_DEFAULT = 3;

        /// <summary>機器が返すエラー応答の先頭です。</summary>
        private const string ErrorReply = "@ERR,";

        /// <summary>CommandClientクラスのインスタンスを初期化します。</summary>
        /// <param name="rsSetting">RS-232C接続の設定です。</param>
        /// <param name="lanSetting">LAN接続の設定です。</param>
        public CommandClient(RSSetting rsSetting, LANSetting lanSetting)
            : base(new RSConnection(rsSetting), new LANConnection(lanSetting))
        {
        }

        /// <summary>
        /// コマンドを送信し、応答を受信します。
        /// </summary>
        /// <param name="command">送信するコマンドです。</param>
        /// <returns>応答と結果です。@ERR,n の応答は n をエラーコードにします。</returns>
        public MessageLog SendCommand(string command)
        {
            return this.SendCommand(command, TIMEOUT_DEFAULT);
        }

        /// <summary>
        /// コマンドを送信し、応答を受信します。
        /// </summary>
        /// <param name="command">送信するコマンドです。</param>
        /// <param name="timeOutSecond">タイムアウトの時間（秒）です。</param>
        /// <returns>応答と結果です。@ERR,n の応答は n をエラーコードにします。</returns>
        public MessageLog SendCommand(string command, int timeOutSecond)
        {
            // The reply is reinterpreted only when the transport reported NORMAL and a message
            // arrived. Transport errors pass through unchanged.
            MessageLog log = this.SendMessage(command, true, timeOutSecond, false);

            if (log.ErrorCode == ErrorCode.NORMAL && log.Message != null && log.Message.StartsWith(ErrorReply))
            {
                int code;
                // The text after the prefix is parsed as an integer, so "@ERR,12" becomes
                // (ErrorCode)12 even if 12 is not a named member. A non-numeric tail such as
                // "@ERR,x" becomes UNDIFINED_ERROR.
                log.ErrorCode = int.TryParse(log.Message.Substring(ErrorReply.Length), out code) ? (ErrorCode)code : ErrorCode.UNDIFINED_ERROR;
            }
            return log;
        }

        /// <summary>
        /// 復旧コマンドを送信し、応答を受信します。
        /// </summary>
        /// <param name="command">バックアップファイルの復旧コマンドです。</param>
        /// <param name="timeOutSecond">タイムアウトの時間（秒）です。</param>
        public MessageLog SendRestore(string command, int timeOutSecond)
        {
            return this.SendCommand(command, timeOutSecond);
        }

        /// <summary>
        /// 復旧コマンドを送信し、応答を待たずに戻ります。
        /// 応答は読まずに残るため、次の送信の前に開き直してください。
        /// </summary>
        /// <param name="command">バックアップファイルの復旧コマンドです。</param>
        public MessageLog SendRestoreNoWait(string command)
        {
            // Calls SendMessage directly, so an "@ERR," reply is not converted into an error code
            // here. The timeout argument is fixed at 1.
            return this.SendMessage(command, false, 1, false);
        }

        /// <summary>
        /// コマンドを送信し、正常な応答が得られるまで指定回数やり直します。
        /// </summary>
        /// <param name="command">送信するコマンドです。</param>
        /// <param name="retryCount">やり直す回数です。</param>
        /// <param name="waitTimeMs">やり直す前に待つ時間（ミリ秒）です。</param>
        /// <returns>最後の応答と結果です。</returns>
        public MessageLog SendToUnitRetry(string command, int retryCount, int waitTimeMs)
        {
            var executer = new RetryExecuter(new RetryPolicy(retryCount, waitTimeMs));
            try
            {
                // An attempt counts as successful only with a non-empty reply and a NORMAL code.
                // An "@ERR," reply that SendCommand mapped to a non-NORMAL code is therefore
                // retried.
                return executer.Execute(() => this.SendCommand(command),
                    log => !string.IsNullOrEmpty(log.Message) && log.ErrorCode == ErrorCode.NORMAL);
            }
            catch (RetryOverException ex)
            {
                // When retrying gives up, the MessageLog stored in the exception is returned
                // instead of the exception propagating.
                return (MessageLog)ex.Result;
            }
        }
    }
}
