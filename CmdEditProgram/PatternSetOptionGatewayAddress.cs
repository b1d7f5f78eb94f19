/*
 * Setting the option gateway address uses one pattern per step, tagged by SequenceOf as send,
 * reply or process.
 */
namespace CmdEditProgram
{
    /// <summary>
    /// 機器から返されるコマンドでオプションゲートウェイアドレスをセットする際のパターン
    /// </summary>
    public enum PatternSetOptionGatewayAddress
    {
        [SequenceOf(Sequence.SendCommand)]
        SEND_DEFAULT,

        [SequenceOf(Sequence.ReturnCommand)]
        RETURN_DEFAULT,

        [SequenceOf(Sequence.ProcessCommand)]
        PROCESS_DEFAULT
    }
}
