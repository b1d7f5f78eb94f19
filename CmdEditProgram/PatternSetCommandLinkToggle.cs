/*
 * Setting the command link toggle uses one pattern per step, tagged by SequenceOf as send, reply
 * or process.
 */
namespace CmdEditProgram
{
    /// <summary>
    /// 機器から返されるコマンドでコマンドリンクトグルをセットする際のパターン
    /// </summary>
    public enum PatternSetCommandLinkToggle
    {
        [SequenceOf(Sequence.SendCommand)]
        SEND_DEFAULT,

        [SequenceOf(Sequence.ReturnCommand)]
        RETURN_DEFAULT,

        [SequenceOf(Sequence.ProcessCommand)]
        PROCESS_DEFAULT
    }
}
