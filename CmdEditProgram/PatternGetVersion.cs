namespace CmdEditProgram
{
    /// <summary>
    /// 機器から返されるコマンドで製品データを取得する際のパターン
    /// </summary>
    public enum PatternGetVersion
    {
        /// <summary>
        /// 機器に送信して
        /// </summary>
        [SequenceOf(Sequence.SendCommand)]
        SEND_DEFAULT,

        /// <summary>
        /// 機器から返されるコマンドで
        /// </summary>
        [SequenceOf(Sequence.ReturnCommand)]
        RETURN_DEFAULT,

        /// <summary>
        /// 機器から受信して
        /// </summary>
        [SequenceOf(Sequence.ProcessCommand)]
        PROCESS_DEFAULT
    }
}
