/*
 * Setting the LAN port has two full sets of send, reply and process patterns, one default and one
 * for the option board, each member tagged with its step by SequenceOf.
 */
namespace CmdEditProgram
{
    /// <summary>
    /// 機器から返されるコマンドでLANポートをセットする際のパターン
    /// </summary>
    public enum PatternSetLANPort
    {
        [SequenceOf(Sequence.SendCommand)]
        SEND_DEFAULT,

        [SequenceOf(Sequence.ReturnCommand)]
        RETURN_DEFAULT,

        [SequenceOf(Sequence.ProcessCommand)]
        PROCESS_DEFAULT,

        [SequenceOf(Sequence.SendCommand)]
        SEND_OPTION_BOARD,

        [SequenceOf(Sequence.ReturnCommand)]
        RETURN_OPTION_BOARD,

        [SequenceOf(Sequence.ProcessCommand)]
        PROCES_OPTION_BOARD
    }
}
