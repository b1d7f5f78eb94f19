/*
 * Setting the gateway address uses one pattern per sequence step, tagged by SequenceOf as send,
 * reply or process.
 */
namespace CmdEditProgram
{
    /// <summary>
    /// 機器から返されるコマンドでゲートウェイアドレスをセットする際のパターン
    /// </summary>
    public enum PatternSetGatewayAddress
    {
        [SequenceOf(Sequence.SendCommand)]
        SEND_DEFAULT,

        [SequenceOf(Sequence.ReturnCommand)]
        RETURN_DEFAULT,

        [SequenceOf(Sequence.ProcessCommand)]
        PROCESS_DEFAULT
    }
}
