/*
 * Deleting a command uses one pattern per sequence step, tagged by SequenceOf as send, reply or
 * process.
 */
namespace CmdEditProgram
{
    /// <summary>
    /// 機器から返されるコマンドでコマンドを削除する際のパターン
    /// </summary>
    public enum PatternDeleteCommand
    {
        [SequenceOf(Sequence.SendCommand)]
        SEND_DEFAULT,

        [SequenceOf(Sequence.ReturnCommand)]
        RETURN_DEFAULT,

        [SequenceOf(Sequence.ProcessCommand)]
        PROCESS_DEFAULT
    }
}
