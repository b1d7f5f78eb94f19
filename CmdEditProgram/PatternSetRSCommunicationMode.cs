/*
 * Setting the RS communication mode has the default send, reply and process patterns, plus a
 * variant that does not specify a number and has only a send pattern.
 */
namespace CmdEditProgram
{
    /// <summary>
    /// 機器から返されるコマンドでRS通信モードをセットする際のパターン
    /// </summary>
    public enum PatternSetRSCommunicationMode
    {
        [SequenceOf(Sequence.SendCommand)]
        SEND_DEFAULT,

        [SequenceOf(Sequence.ReturnCommand)]
        RETURN_DEFAULT,

        [SequenceOf(Sequence.ProcessCommand)]
        PROCESS_DEFAULT,

        [SequenceOf(Sequence.SendCommand)]
        SEND_DONT_SPECIFY_NUMBER
    }
}
