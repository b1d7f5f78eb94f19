namespace CmdEditProgram
{
    /// <summary>
    /// RS-232Cポートの動作モードの値です（0:Receive, 1:Transmitter）。
    /// </summary>
    internal static class SerialPortModeDictionaryItem
    {
        /// <summary>接続中のポートがコマンドを受け付けるモードです。</summary>
        public const int CURRENT = 0;
    }
}
