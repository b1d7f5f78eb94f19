/*
 * Builds the command that sets a serial port's communication parameters from the unit's product
 * command table, following the same lookup as the mode command.
 */
using System.Collections.Generic;

namespace CmdEditProgram
{
    /// <summary>
    ///     RS-232Cポートの通信パラメータ関連のコマンド
    /// </summary>
    static class SerialPortParametersCommand
    {
        /// <summary>
        ///     指定ユニットのRS-232Cポートの通信パラメータをSETするためのコマンドを生成する
        /// </summary>
        /// <param name="unitData">ユニット</param>
        /// <param name="port">ポート番号</param>
        /// <returns>コマンド</returns>
        /// <exception cref="KeyNotFoundException">SET命令が登録されていない</exception>
        public static string CreateSetCommand(UnitData unitData, int port)
        {
            Product product = unitData.UnitProduct;

            // A missing key and a null entry both end in KeyNotFoundException, so a product
            // without this command fails here instead of later.
            if (!product.UnitMenuCommandTable.ContainsKey(ProductCommand.SET_RS_COMMUNITION_SETTING))
            {
                throw new KeyNotFoundException();
            }

            if (product.UnitMenuCommandTable[ProductCommand.SET_RS_COMMUNITION_SETTING] == null)
            {
                throw new KeyNotFoundException();
            }

            // The port number is passed through unchanged to the table entry together with the
            // whole unit.
            return product.UnitMenuCommandTable[ProductCommand.SET_RS_COMMUNITION_SETTING].ToSendCommandFromMenuData(port, unitData);
        }
    }
}
