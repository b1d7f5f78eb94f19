/*
 * Pairs an IP address, held as an int array, with a port; the array reference is stored, so later
 * changes by the caller show through.
 */
namespace CmdEditProgram
{
    class LANSetting
    {
        public int[] IpAddress { get; private set; }
        public int PortNumber { get; private set; }

        public LANSetting(int[] ipAddress, int portNumber)
        {
            this.IpAddress = ipAddress;
            this.PortNumber = portNumber;
        }

    }
}
