/*
 * Getting the RS communication mode has two full sets of send, reply and process patterns: the
 * default set and a set that does not specify a number, each member tagged with its step by
 * SequenceOf.
 */
namespace CmdEditProgram
{
    /// <summary>
    /// 機器から返されるコマンドでRS通信モードを取得する際のパターン
    /// </summary>
    public enum PatternGetRSCommunicationMode
    {
        [SequenceOf(Sequence.SendCommand)]
        SEND_DEFAULT,

        [SequenceOf(Sequence.ReturnCommand)]
        RETURN_DEFAULT,

        [SequenceOf(Sequence.ProcessCommand)]
        PROCESS_DEFAULT,

        [SequenceOf(Sequence.SendCommand)]
        SEND_DONT_SPECIFY_NUMBER,

        [SequenceOf(Sequence.ReturnCommand)]
        RETURN_DONT_SPECIFY_NUMBER,

        [SequenceOf(Sequence.ProcessCommand)]
        PROCESS_DONT_SPECIFY_NUMBER
    }
}
