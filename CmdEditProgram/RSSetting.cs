/*
 * Groups serial-port settings: a COM port number fixed at construction, plus baud rate, data bits,
 * parity and stop bits, which stay publicly settable afterward.
 */
namespace CmdEditProgram
{
    class RSSetting
    {
        public int ComPort { get; private set; }
        public BaudRate BaudRate { get; set; }
        public DataBit DataBit { get; set; }
        public ParityCheck ParityCheck { get; set; }
        public StopBit StopBit { get; set; }

        public RSSetting(int comPort, BaudRate baudRate, DataBit dataBit, ParityCheck parityCheck, StopBit stopBit)
        {
            this.ComPort = comPort;
            this.BaudRate = baudRate;
            this.DataBit = dataBit;
            this.ParityCheck = parityCheck;
            this.StopBit = stopBit;
        }


    }
}
