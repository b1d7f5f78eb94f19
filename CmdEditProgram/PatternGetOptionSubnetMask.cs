/*
 * Getting the option subnet mask uses one pattern per step, tagged by SequenceOf as send, reply or
 * process.
 */
namespace CmdEditProgram
{
    /// <summary>
    /// 機器から返されるコマンドでオプションサブネットマスクを取得する際のパターン
    /// </summary>
    public enum PatternGetOptionSubnetMask
    {
        [SequenceOf(Sequence.SendCommand)]
        SEND_DEFAULT,

        [SequenceOf(Sequence.ReturnCommand)]
        RETURN_DEFAULT,

        [SequenceOf(Sequence.ProcessCommand)]
        PROCESS_DEFAULT
    }
}
