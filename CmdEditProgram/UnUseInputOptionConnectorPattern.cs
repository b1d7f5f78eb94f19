/*
 * Decides whether a port number is an input-option RS port on a product without the input option.
 * The port number is mapped to a UnitRSCommunication entry, and that entry's port type is tested.
 */
namespace CmdEditProgram
{
    /// <summary>
    /// 入力オプションのコネクタが未使用かを判定する
    /// </summary>
    internal static class UnUseInputOptionConnectorPattern
    {
        /// <summary>
        /// 入力オプションがない機器の入力オプションのRSポートなら true（そのポートへは送信しない）
        /// </summary>
        /// <param name="unitData">ユニットの情報</param>
        /// <param name="port">ポート番号</param>
        public static bool ValidateUnUse(UnitData unitData, int port)
        {
            // Products without IOptionConnector, and those with the input option, never report a
            // port as unused.
            if (!(unitData.UnitProduct is IOptionConnector connector) || connector.IsInputOption)
            {
                return false;
            }

            int index = RSCommunicatiionPattern.ConvertFromPort(unitData.UnitProduct.ProductName, port) - 1;
            // The mapped number is 1-based; a result of 0 or one past the array gives an index out
            // of range, which returns false.
            if (index < 0 || unitData.UnitRSCommunication.Length - 1 < index)
            {
                return false;
            }

            return IsInputOptionPort(unitData.UnitRSCommunication[index].PortType);
        }

        /// <summary>
        /// 入力オプションのRSポートか
        /// </summary>
        public static bool IsInputOptionPort(PortType portType)
        {
            return portType == PortType.IN5_RS || portType == PortType.IN6_RS || portType == PortType.IN8_RS;
        }
    }
}
