/*
 * Getting the LAN port has one send and one reply pattern, but two processing patterns: the
 * default one and one for the option board.
 */
namespace CmdEditProgram
{
    /// <summary>
    /// 機器から返されるコマンドでLANポートを取得する際のパターン
    /// </summary>
    public enum PatternGetLANPort
    {
        [SequenceOf(Sequence.SendCommand)]
        SEND_DEFAULT,

        [SequenceOf(Sequence.ReturnCommand)]
        RETURN_DEFAULT,

        [SequenceOf(Sequence.ProcessCommand)]
        PROCESS_DEFAULT,

        [SequenceOf(Sequence.ProcessCommand)]
        PROCESS_OPTION_BOARD
    }
}
