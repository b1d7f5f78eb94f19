/*
 * Builds the set and get commands for the option board's IP address from the product's
 * menu-to-command table. Each lookup throws KeyNotFoundException when the key is absent or maps to
 * null, so unsupported products fail before anything is sent. LANSettingsClient sends the set
 * command first among the option-board settings.
 */
using System.Collections.Generic;

namespace CmdEditProgram
{
    /// <summary>
    /// オプションボードのIPアドレスのコマンド
    /// </summary>
    internal static class OptionBoardIPAddressCommand
    {
        /// <summary>
        /// 設定コマンドを作成
        /// </summary>
        /// <param name="unitData"></param>
        /// <returns></returns>
        public static string CreateSetCommand(UnitData unitData)
        {
            return FindSetCommand(unitData);
        }

        /// <summary>
        /// 取得コマンドを作成
        /// </summary>
        /// <param name="unitData"></param>
        /// <returns></returns>
        public static string CreateGetCommand(UnitData unitData)
        {
            return FindGetCommand(unitData);
        }

        /// <summary>
        /// 設定コマンドを検索
        /// </summary>
        /// <returns></returns>
        private static string FindSetCommand(UnitData unitData)
        {
            Product unit = unitData.UnitProduct;

            // A missing key and a null entry raise the same exception, so callers cannot tell the
            // two cases apart.
            if (!unit.UnitMenuCommandTable.ContainsKey(ProductCommand.SET_OPTION_IP_ADDRESS))
            {
                throw new KeyNotFoundException();
            }
            if (unit.UnitMenuCommandTable[ProductCommand.SET_OPTION_IP_ADDRESS] == null)
            {
                throw new KeyNotFoundException();
            }
            // The command is built with a null index from the values held in unitData.
            return unit.UnitMenuCommandTable[ProductCommand.SET_OPTION_IP_ADDRESS].ToSendCommandFromMenuData(null, unitData);
        }

        /// <summary>
        /// 取得コマンドを検索
        /// </summary>
        /// <returns></returns>
        private static string FindGetCommand(UnitData unitData)
        {
            Product unit = unitData.UnitProduct;

            if (!unit.UnitMenuCommandTable.ContainsKey(ProductCommand.GET_OPTION_IP_ADDRESS))
            {
                throw new KeyNotFoundException();
            }
            if (unit.UnitMenuCommandTable[ProductCommand.GET_OPTION_IP_ADDRESS] == null)
            {
                throw new KeyNotFoundException();
            }
            // The get command is built the same way from its own key, independent of the set
            // entry.
            return unit.UnitMenuCommandTable[ProductCommand.GET_OPTION_IP_ADDRESS].ToSendCommandFromMenuData(null, unitData);
        }
    }
}
