/*
 * Builds LAN operation mode SET and GET commands for one numbered entry of a unit, and turns a GET
 * reply into a LANFunctionValueObject. Command building uses the same lookup as the address
 * commands: the product's command table must hold a non-null entry, or KeyNotFoundException is
 * thrown. The entry then formats the command from the entry number and the UnitData. Reply parsing
 * also requires the GET entry, then chooses between two parsers by product name.
 */
using CmdEditProgram.Properties;
using System;
using System.Collections.Generic;

namespace CmdEditProgram
{
    /// <summary>
    ///     LAN機能コマンド
    /// </summary>
    static class LANOperationModeCommand
    {
        /// <summary>
        ///     指定ユニットのLAN機能情報をSETするためのコマンドを生成する
        /// </summary>
        /// <param name="unitData">ユニット</param>
        /// <param name="number">LAN機能情報番号</param>
        /// <returns>コマンド</returns>
        /// <exception cref="KeyNotFoundException">SET命令が登録されていない</exception>
        public static string CreateSetCommand(UnitData unitData, int number)
        {
            // number is passed to the table entry as its parameter, so each call addresses a
            // single LAN function entry.
            return FindSetCommand(unitData, number);
        }

        /// <summary>
        ///     指定ユニットのLAN機能情報をGETするためのコマンドを生成する
        /// </summary>
        /// <param name="unitData">ユニット</param>
        /// <param name="number">LAN機能情報番号</param>
        /// <returns>コマンド</returns>
        /// <exception cref="KeyNotFoundException">GET命令が登録されていない</exception>
        public static string CreateGetCommand(UnitData unitData, int number)
        {
            return FindGetCommand(unitData, number);
        }

        #region 非公開
        /// <summary>
        ///     指定ユニットからSET命令を探す
        /// </summary>
        /// <param name="unitData">ユニット</param>
        /// <param name="number">LAN機能情報番号</param>
        /// <returns>コマンド</returns>
        /// <exception cref="KeyNotFoundException">SET命令が登録されていない</exception>
        private static string FindSetCommand(UnitData unitData, int number)
        {
            Product product = unitData.UnitProduct;

            // A missing entry and a null entry throw the same exception.
            if (!product.UnitMenuCommandTable.ContainsKey(ProductCommand.SET_LAN_OPERATION_MODE))
            {
                throw new KeyNotFoundException();
            }

            if (product.UnitMenuCommandTable[ProductCommand.SET_LAN_OPERATION_MODE] == null)
            {
                throw new KeyNotFoundException();
            }

            // The number goes into the object parameter of ToSendCommandFromMenuData, whereas the
            // gateway and IP commands pass null.
            return product.UnitMenuCommandTable[ProductCommand.SET_LAN_OPERATION_MODE].ToSendCommandFromMenuData(number, unitData);
        }

        /// <summary>
        ///     指定ユニットからGET命令を探す
        /// </summary>
        /// <param name="unitData">ユニット</param>
        /// <param name="number">LAN機能情報番号</param>
        /// <returns>コマンド</returns>
        /// <exception cref="KeyNotFoundException">GET命令が登録されていない</exception>
        private static string FindGetCommand(UnitData unitData, int number)
        {
            Product product = unitData.UnitProduct;

            if (!product.UnitMenuCommandTable.ContainsKey(ProductCommand.GET_LAN_OPERATION_MODE))
            {
                throw new KeyNotFoundException();
            }

            if (product.UnitMenuCommandTable[ProductCommand.GET_LAN_OPERATION_MODE] == null)
            {
                throw new KeyNotFoundException();
            }

            // GET takes the same number as SET, so reading and writing address the same entry.
            return product.UnitMenuCommandTable[ProductCommand.GET_LAN_OPERATION_MODE].ToSendCommandFromMenuData(number, unitData);
        }
        #endregion

        /// <summary>
        /// Parsing needs only the product, not UnitData; the GET entry check makes a product
        /// without LAN operation mode commands throw before any parsing.
        /// </summary>
        public static LANFunctionValueObject ConvertLANFunctionValueObject(Product product,string message)
        {
            if (!product.UnitMenuCommandTable.ContainsKey(ProductCommand.GET_LAN_OPERATION_MODE))
            {
                throw new KeyNotFoundException();
            }

            if (product.UnitMenuCommandTable[ProductCommand.GET_LAN_OPERATION_MODE] == null)
            {
                throw new KeyNotFoundException();
            }


            // Exact name matches in the first four branches, and any name containing the fifth
            // branch's pattern, are parsed by CommandTableGetLANFunction2. Every branch passes the
            // raw reply through unchanged.
            if (product.ProductName == "MSD-V41U" || product.ProductName == "MSD-V42U")
            {
                return CommandTableGetLANFunction2.ConvertLANFunctionValueObject(message);
            }
            else if (product.ProductName == "MSD-V41UC" || product.ProductName == "MSD-V42UC")
            {
                return CommandTableGetLANFunction2.ConvertLANFunctionValueObject(message);
            }
            else if (product.ProductName == "MSD-V41UT" || product.ProductName == "MSD-V42UT")
            {
                return CommandTableGetLANFunction2.ConvertLANFunctionValueObject(message);
            }
            else if (product.ProductName == "MSD-V61U" || product.ProductName == "MSD-V62U")
            {
                return CommandTableGetLANFunction2.ConvertLANFunctionValueObject(message);
            }
            else if (product.ProductName.Contains("ICP-V41U"))
            {
                // Unlike the exact comparisons above, this substring test also covers names that
                // merely contain the pattern, for example ones with a suffix.
                return CommandTableGetLANFunction2.ConvertLANFunctionValueObject(message);
            }
            else
            {
                // Any product not matched above, including one with an unlisted name, is parsed by
                // CommandTableGetLANFunction.
                return CommandTableGetLANFunction.ConvertLANFunctionValueObject(message);
            }
        }



    }
}
