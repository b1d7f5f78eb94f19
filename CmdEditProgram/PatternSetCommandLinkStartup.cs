/*
 * Setting the command link startup uses one pattern per step, tagged by SequenceOf as send, reply
 * or process.
 */
namespace CmdEditProgram
{
    /// <summary>
    /// 機器から返されるコマンドでコマンドリンクスタートアップをセットする際のパターン
    /// </summary>
    public enum PatternSetCommandLinkStartup
    {
        [SequenceOf(Sequence.SendCommand)]
        SEND_DEFAULT,

        [SequenceOf(Sequence.ReturnCommand)]
        RETURN_DEFAULT,

        [SequenceOf(Sequence.ProcessCommand)]
        PROCESS_DEFAULT
    }
}
