namespace CmdEditProgram
{
    /// <summary>
    /// LAN動作モードの値です（GetProductInitializeLANOperation の 0:Receive, 1:Transmitter）。
    /// </summary>
    internal static class LANOperationModeDictionaryItem
    {
        /// <summary>受信（コマンドを受け付ける）モードです。</summary>
        public const int RECEIVE = 0;
    }
}
