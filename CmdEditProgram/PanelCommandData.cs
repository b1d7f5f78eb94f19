/*
 * The command bytes and data size of a send command. It is the reply-data panel under the name
 * the send-command dialog uses: the same thirty ASCII/HEX slots, size box and Clear button.
 */
namespace CmdEditProgram
{
    internal class PanelCommandData : PanelReplyCommandData
    {
    }
}
