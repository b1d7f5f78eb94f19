/*
 * Getting the RS communication setting uses one pattern per step, tagged by SequenceOf as send,
 * reply or process.
 */
namespace CmdEditProgram
{
    /// <summary>
    /// 製品から返されるコマンドでRS通信設定を取得する際のパターン
    /// </summary>
    public enum PatternGetRSCommunicationSetting
    {
        [SequenceOf(Sequence.SendCommand)]
        SEND_DEFAULT,

        [SequenceOf(Sequence.ReturnCommand)]
        RETURN_DEFAULT,

        [SequenceOf(Sequence.ProcessCommand)]
        PROCESS_DEFAULT
    }
}
