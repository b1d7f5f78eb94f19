/*
 * Adjusts an external-command port bitmask per model. If a product has an option connector but no
 * input option, every RS port belonging to the input option is cleared from the mask.
 */
namespace CmdEditProgram
{
    /// <summary>
    /// 外部コマンドの送信ポート番号（ポートのビット列）の機種ごとの扱い
    /// </summary>
    internal static class ExternalCommandPortNumberPattern
    {
        /// <summary>
        /// 入力オプションがない機器では、入力オプションのRSポートのビットを外したポート番号を返す
        /// </summary>
        /// <param name="unitData">ユニットの情報</param>
        /// <param name="portNumber">ポート番号</param>
        public static int RemoveUnUsePort(UnitData unitData, int portNumber)
        {
            // A product that does not implement IOptionConnector, or one that has the input
            // option, gets the mask back unchanged.
            if (!(unitData.UnitProduct is IOptionConnector connector) || connector.IsInputOption)
            {
                return portNumber;
            }

            foreach (RSCommunication rs in unitData.UnitRSCommunication)
            {
                if (!UnUseInputOptionConnectorPattern.IsInputOptionPort(rs.PortType))
                {
                    continue;
                }

                // The bit position comes from the first external command's BitPort; a negative
                // result means the port has no bit, and it is skipped.
                int position = unitData.UnitExternalCommand[0].ControlCommunicationCommand.BitPort.GetPosition(rs.PortType);
                if (0 <= position)
                {
                    // Clears one bit: position 3 turns a mask of 15 (binary 1111) into 7 (binary
                    // 0111).
                    portNumber &= ~(1 << position);
                }
            }

            return portNumber;
        }
    }
}
