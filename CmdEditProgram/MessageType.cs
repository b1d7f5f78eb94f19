/*
 * Marks a logged message as one that was sent or received.
 */
namespace CmdEditProgram
{
    public enum MessageType
    {
        SEND_MESSAGE,
        RECEIVE_MESSAGE
    }
}
