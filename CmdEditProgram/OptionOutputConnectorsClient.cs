/*
 * Sends @GOC, checks the reply header and parses exactly OptionOutputConnectorCount integers.
 * OptionOutputConnectorTypes is replaced only when every value parses; on any failure the target
 * keeps its earlier array.
 */
using GeneralPurpose;

namespace CmdEditProgram
{
    /// <summary>
    /// 機器からオプション出力コネクタのタイプを取得するクラスです。
    /// 命令 @GOC → @GOC,t1,…,tn（t = OptionOutputConnectorType の番号）。
    /// 取得できない場合は機種の既定値のままにします。
    /// </summary>
    internal class OptionOutputConnectorsClient
    {
        private CommandClient Client { get; set; }

        public OptionOutputConnectorsClient(CommandClient client)
        {
            this.Client = client;
        }

        /// <summary>
        /// オプション出力コネクタのタイプを取得して設定します。
        /// </summary>
        /// <param name="target">設定する機種です。</param>
        public void GetConnectorTypes(IOptionConnector target)
        {
            MessageLog log = this.Client.SendCommand("@GOC");
            if (string.IsNullOrEmpty(log.Message) || log.ErrorCode != ErrorCode.NORMAL || !log.Message.StartsWith("@GOC"))
                return;

            // The array has one more slot than the count, and the parse must report exactly the
            // count, otherwise the method returns.
            string[] param = new string[target.OptionOutputConnectorCount + 1];
            if (StringFormat.mGetParamString(log.Message, ref param, true) != target.OptionOutputConnectorCount)
                return;

            var types = new OptionOutputConnectorType[target.OptionOutputConnectorCount];
            for (int i = 0; i < types.Length; i++)
            {
                int type;
                if (!int.TryParse(param[i], out type))
                    return;
                // Numbers are cast directly: 0 is HDBaseT, 1 is SDVoE and 2 is CEC.
                types[i] = (OptionOutputConnectorType)type;
            }
            // The array is assigned only after the whole loop succeeds, so an early return never
            // leaves a half-filled array on the target.
            target.OptionOutputConnectorTypes = types;
        }
    }
}
