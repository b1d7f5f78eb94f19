/*
 * Wraps a CommandClient for one UnitData. Connection changes pass straight through to the client.
 * A command counts as successful only when the reply has a non-empty message and ErrorCode.NORMAL.
 * For a get command, the reply is then handed to the product's parsing function for the given key,
 * which writes into the unit data.
 */
using System.IO.Ports;

namespace CmdEditProgram
{
    class UnitDataClient
    {
        #region Property
        private UnitData UnitData { get; set; }

        private CommandClient Client { get; set; }
        #endregion

        #region Method
        public UnitDataClient(UnitData unitData, CommandClient client)
        {
            this.UnitData = unitData;
            this.Client = client;
        }

        public bool ChangeLANSetting(int[] ipAddress, int portNumber)
        {
           return this.Client.ChangeLANSetting(ipAddress, portNumber);
        }

        public void ChangeRSSetting(int comPortNo, int baudRate, int dataBit, Parity parity, StopBits stopBits)
        {
            this.Client.ChangeRSSetting(comPortNo, baudRate, dataBit,parity, stopBits);
        }

        public bool SendSetCommand(string command)
        {
            MessageLog messageLog = this.Client.SendCommand(command);

            // An empty reply fails even when the error code is NORMAL.
            if(string.IsNullOrEmpty(messageLog.Message) || messageLog.ErrorCode != ErrorCode.NORMAL)
            {
                return false;
            }

            return true;
        }

        public bool SendGetCommand(string command, ProductCommand key)
        {
            MessageLog messageLog = this.Client.SendCommand(command);
            
            if (string.IsNullOrEmpty(messageLog.Message) || messageLog.ErrorCode != ErrorCode.NORMAL)
            {
                return false;
            }

            var function = this.UnitData.UnitProduct.UnitMenuCommandTable[key].ToMenuDataFromReceiveCommand;
            function(messageLog.Message, this.UnitData);

            return true;
        }

        public bool SendSetCommandAfterReconnect(string command)
        {
            // Open's outcome is not checked; the return value reflects only the send.
            this.Client.Open();

            return this.SendSetCommand(command);
        }
        #endregion
    }
}
