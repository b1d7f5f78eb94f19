/*
 * Builds the command that sets a unit's subnet mask from its product command table.
 */
using System.Collections.Generic;

namespace CmdEditProgram
{
    /// <summary>
    ///     サブネットマスク関連のコマンド
    /// </summary>
    static class SubnetMaskCommand
    {
        /// <summary>
        ///     指定ユニットのサブネットマスクをSETするためのコマンドを生成する
        /// </summary>
        /// <param name="unitData">ユニット</param>
        /// <returns>コマンド</returns>
        /// <exception cref="KeyNotFoundException">SET命令が登録されていない</exception>
        public static string CreateSetCommand(UnitData unitData)
        {
            Product product = unitData.UnitProduct;

            // Both a missing and a null table entry end in KeyNotFoundException.
            if (!product.UnitMenuCommandTable.ContainsKey(ProductCommand.SET_LAN_COMMUNICATION_SUBNET_MASK))
            {
                throw new KeyNotFoundException();
            }

            if (product.UnitMenuCommandTable[ProductCommand.SET_LAN_COMMUNICATION_SUBNET_MASK] == null)
            {
                throw new KeyNotFoundException();
            }

            // null is passed where the port commands pass a port number, because the subnet mask
            // is set for the whole unit.
            return product.UnitMenuCommandTable[ProductCommand.SET_LAN_COMMUNICATION_SUBNET_MASK].ToSendCommandFromMenuData(null, unitData);
        }
    }
}
