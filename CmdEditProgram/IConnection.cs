/*
 * Opens, closes and sends messages over a connection, each send returning a message log.
 */
using System.Windows.Forms;

namespace CmdEditProgram
{
    internal interface IConnection
    {
        bool Open();

        bool Close();

        MessageLog SendMessage(string pMsg, bool pWaitFlag, int pTime, bool pChkFlag);
    }
}
