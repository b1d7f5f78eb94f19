namespace CmdEditProgram
{
    /// <summary>
    /// 機器から返されるコマンドでゲートウェイアドレスを取得する際のパターン
    /// </summary>
    public enum PatternGetGatewayAddress
    {
        /// <summary>
        /// メーカー特有の送信されるコマンド
        /// </summary>
        [SequenceOf(Sequence.SendCommand)]
        SEND_DEFAULT,

        /// <summary>
        /// メーカー特有の機器から返されるコマンド
        /// </summary>
        [SequenceOf(Sequence.ReturnCommand)]
        RETURN_DEFAULT,

        /// <summary>
        /// それのメーカー特有の受信して行われる処理
        /// </summary>
        [SequenceOf(Sequence.ProcessCommand)]
        PROCESS_DEFAULT
    }
}
