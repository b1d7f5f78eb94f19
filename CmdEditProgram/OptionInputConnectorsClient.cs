/*
 * Sends @GIC once. IsInputOption is set only when the reply text is exactly "@GIC,1" or "@GIC,0";
 * any other text, an empty reply or an error leaves the target as it was.
 */
namespace CmdEditProgram
{
    /// <summary>
    /// 機器から入力オプションの有無を取得するクラスです。
    /// 命令 @GIC → @GIC,v（1:あり, 0:なし）。
    /// 取得できない場合は機種の既定値のままにします。
    /// </summary>
    internal class OptionInputConnectorsClient
    {
        private CommandClient Client { get; set; }

        public OptionInputConnectorsClient(CommandClient client)
        {
            this.Client = client;
        }

        /// <summary>
        /// 入力オプションの有無を取得して設定します。
        /// </summary>
        /// <param name="target">設定する機種です。</param>
        public void GetHasInputConnector(IOptionConnector target)
        {
            MessageLog log = this.Client.SendCommand("@GIC");
            // An empty reply or a non-NORMAL code returns before the comparison, so the model's
            // value stays.
            if (string.IsNullOrEmpty(log.Message) || log.ErrorCode != ErrorCode.NORMAL)
                return;

            if (log.Message == "@GIC,1")
                target.IsInputOption = true;
            else if (log.Message == "@GIC,0")
                target.IsInputOption = false;
        }
    }
}
