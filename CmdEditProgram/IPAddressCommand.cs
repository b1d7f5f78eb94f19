/*
 * Builds the LAN IP address SET and GET command strings for a unit by looking them up in its
 * product's command table. Each public method forwards to a private lookup. The lookup throws
 * KeyNotFoundException if the command is not registered or is registered as null, so a product
 * without IP address commands fails with an exception rather than being skipped. The command text
 * is produced from the given UnitData with a null parameter.
 */
using System.Collections.Generic;

namespace CmdEditProgram
{
    /// <summary>
    ///     IPアドレス関連のコマンド
    /// </summary>
    static class IPAddressCommand
    {
        /// <summary>
        ///     指定ユニットのIPアドレスをSETするためのコマンドを生成する
        /// </summary>
        /// <param name="unitData">ユニット</param>
        /// <returns>コマンド</returns>
        /// <exception cref="KeyNotFoundException">SET命令が登録されていない</exception>
        public static string CreateSetCommand(UnitData unitData)
        {
            return FindSetCommand(unitData);
        }

        /// <summary>
        ///     指定ユニットのIPアドレスをGETするためのコマンドを生成する
        /// </summary>
        /// <param name="unitData">ユニット</param>
        /// <returns>コマンド</returns>
        /// <exception cref="KeyNotFoundException">GET命令が登録されていない</exception>
        public static string CreateGetCommand(UnitData unitData)
        {
            return FindGetCommand(unitData);
        }

        #region 非公開
        /// <summary>
        ///     指定ユニットからSET命令を探す
        /// </summary>
        /// <param name="unitData">ユニット</param>
        /// <returns>コマンド</returns>
        /// <exception cref="KeyNotFoundException">SET命令が登録されていない</exception>
        private static string FindSetCommand(UnitData unitData)
        {
            Product product = unitData.UnitProduct;

            // ContainsKey alone is not enough, since a registered key may map to null; both cases
            // throw.
            if (!product.UnitMenuCommandTable.ContainsKey(ProductCommand.SET_LAN_COMMUNICATION_IP_ADDRESS))
            {
                throw new KeyNotFoundException();
            }

            if (product.UnitMenuCommandTable[ProductCommand.SET_LAN_COMMUNICATION_IP_ADDRESS] == null)
            {
                throw new KeyNotFoundException();
            }

            // Whatever ToSendCommandFromMenuData returns, including an empty string, goes back to
            // the caller unchecked.
            return product.UnitMenuCommandTable[ProductCommand.SET_LAN_COMMUNICATION_IP_ADDRESS].ToSendCommandFromMenuData(null, unitData);
        }

        /// <summary>
        ///     指定ユニットからGET命令を探す
        /// </summary>
        /// <param name="unitData">ユニット</param>
        /// <returns>コマンド</returns>
        /// <exception cref="KeyNotFoundException">GET命令が登録されていない</exception>
        private static string FindGetCommand(UnitData unitData)
        {
            Product product = unitData.UnitProduct;

            if (!product.UnitMenuCommandTable.ContainsKey(ProductCommand.GET_LAN_COMMUNICATION_IP_ADDRESS))
            {
                throw new KeyNotFoundException();
            }

            if (product.UnitMenuCommandTable[ProductCommand.GET_LAN_COMMUNICATION_IP_ADDRESS] == null)
            {
                throw new KeyNotFoundException();
            }

            // GET mirrors SET, using the GET_LAN_COMMUNICATION_IP_ADDRESS entry with a null
            // parameter.
            return product.UnitMenuCommandTable[ProductCommand.GET_LAN_COMMUNICATION_IP_ADDRESS].ToSendCommandFromMenuData(null, unitData);
        }
        #endregion
    }
}
