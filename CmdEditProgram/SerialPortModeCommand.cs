/*
 * Builds the command that sets a serial port's connection mode by looking up the unit's product
 * command table and asking that entry to render the command for the given port.
 */
using System.Collections.Generic;

namespace CmdEditProgram
{
    /// <summary>
    ///     RS-232Cポートの接続モード関連のコマンド
    /// </summary>
    static class SerialPortModeCommand
    {
        /// <summary>
        ///     指定ユニットのRS-232Cポートの接続モードをSETするためのコマンドを生成する
        /// </summary>
        /// <param name="unitData">ユニット</param>
        /// <param name="port">ポート番号</param>
        /// <returns>コマンド</returns>
        /// <exception cref="KeyNotFoundException">SET命令が登録されていない</exception>
        public static string CreateSetCommand(UnitData unitData, int port)
        {
            Product product = unitData.UnitProduct;

            // A missing key and a null entry both raise KeyNotFoundException, so callers handle
            // one exception type for either case.
            if (!product.UnitMenuCommandTable.ContainsKey(ProductCommand.SET_RS_COMMUNITION_MODE))
            {
                throw new KeyNotFoundException();
            }

            // Products such as Product_MSD_701 put entries in the table and may set some to null,
            // so both checks are needed.
            if (product.UnitMenuCommandTable[ProductCommand.SET_RS_COMMUNITION_MODE] == null)
            {
                throw new KeyNotFoundException();
            }

            // port goes through unchanged; any conversion must happen before this call.
            return product.UnitMenuCommandTable[ProductCommand.SET_RS_COMMUNITION_MODE].ToSendCommandFromMenuData(port, unitData);
        }
    }
}
