/*
 * Getting an external command uses one pattern per step, tagged by SequenceOf as send, reply or
 * process.
 */
namespace CmdEditProgram
{
    /// <summary>
    /// 機器から返されるコマンドで外部命令を取得する際のパターン
    /// </summary>
    public enum PatternGetExternalCommand
    {
        [SequenceOf(Sequence.SendCommand)]
        SEND_DEFAULT,

        [SequenceOf(Sequence.ReturnCommand)]
        RETURN_DEFAULT,

        [SequenceOf(Sequence.ProcessCommand)]
        PROCESS_DEFAULT
    }
}
