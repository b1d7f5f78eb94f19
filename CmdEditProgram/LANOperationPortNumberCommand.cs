/*
 * Builds the device commands that set and read the LAN operation port numbers, and turns the read
 * reply into a list of integers. Both builders look up one entry in the product's menu-to-command
 * table. They throw KeyNotFoundException when the key is absent or maps to null, which
 * LANSettingsClient catches to skip port setting or to fall back to a default port.
 * ConvertToPortNumbers accepts a reply only when its parameter count equals the product's LAN port
 * count and every parameter parses as an integer.
 */
using GeneralPurpose;
using BRIVIRIO.IO;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace CmdEditProgram
{
    /// <summary>
    /// LAN動作のポート番号コマンド
    /// </summary>
    internal static class LANOperationPortNumberCommand
    {
        /// <summary>
        /// 設定コマンドを作成
        /// </summary>
        /// <param name="unitData"></param>
        /// <param name="number">通信No.(1 OR 2 OR 3 OR 4...</param>
        /// <returns></returns>
        public static string CreateSetCommand(UnitData unitData, int number)
        {
            // The number picks which communication entry the set command is built for;
            // LANSettingsClient passes each value from 1 up to its TCP port count.
            return FindSetCommand(unitData, number);
        }

        /// <summary>
        /// 取得コマンドを作成
        /// </summary>
        /// <param name="unitdata"></param>
        /// <returns></returns>
        public static string CreateGetCommand(UnitData unitdata)
        {
            return FindGetCommand(unitdata);
        }

        /// <summary>
        /// 設定コマンドを検索
        /// </summary>
        /// <returns>検索結果</returns>
        private static string FindSetCommand(UnitData unitData, int number)
        {
            Product unit = unitData.UnitProduct;

            // A missing key and a null entry both end as KeyNotFoundException, so callers need
            // only one catch to treat the command as unsupported by this product.
            if (!unit.UnitMenuCommandTable.ContainsKey(ProductCommand.SET_LAN_OPERATION_PORT))
            {
                throw new KeyNotFoundException();
            }
            if (unit.UnitMenuCommandTable[ProductCommand.SET_LAN_OPERATION_PORT] == null)
            {
                throw new KeyNotFoundException();
            }
            // The number is handed to the menu entry so the built command targets that
            // communication entry.
            return unit.UnitMenuCommandTable[ProductCommand.SET_LAN_OPERATION_PORT].ToSendCommandFromMenuData(number, unitData);
        }

        /// <summary>
        /// 取得コマンドを検索
        /// </summary>
        /// <returns></returns>
        private static string FindGetCommand(UnitData unitData)
        {
            if (!unitData.UnitProduct.UnitMenuCommandTable.ContainsKey(ProductCommand.GET_LAN_OPERATION_PORT))
            {
                throw new KeyNotFoundException();
            }
            if (unitData.UnitProduct.UnitMenuCommandTable[ProductCommand.GET_LAN_OPERATION_PORT] == null)
            {
                throw new KeyNotFoundException();
            }
            // No number is passed; the single reply is split into every port's number by
            // ConvertToPortNumbers.
            return unitData.UnitProduct.UnitMenuCommandTable[ProductCommand.GET_LAN_OPERATION_PORT].ToSendCommandFromMenuData(null, unitData);
        }

        /// <summary>
        /// 通信No.1～マックスNoのポート番号に変換
        /// </summary>
        /// <param name="message">取得したポート番号コマンドメッセージ</param>
        /// <param name="product">対象の商品情報</param>
        /// <returns>1から通信数のポート番号</returns>
        public static ReadOnlyCollection<int> ConvertToPortNumbers(string message, Product product)
        {
            string[] sp = new string[128];

            // The return value is used as the count of parameters filled into sp, and only that
            // many entries are read below.
            int length = StringFormat.mGetParamString(message, ref sp, true);

            int requirePortNumber = product.UnitSpecifications.PortSpec.NumberOfPortLAN;

            // Example: for a product with 4 LAN ports, only a reply that splits into exactly 4
            // parameters is accepted; 3 or 5 raise ArgumentException.
            if (length != requirePortNumber)
            {
                throw new ArgumentException();
            }

            List<int> numbers = new List<int>();
            for (int i = 0; i < length; ++i)
            {
                // One non-integer parameter rejects the whole reply instead of skipping that
                // entry.
                if (!int.TryParse(sp[i], out int number))
                {
                    throw new ArgumentException();
                }
                numbers.Add(number);
            }


            // Entry k holds the port of communication No. k+1; GetLANOperationsFromRealMachine
            // reads it with index i - 1.
            return new ReadOnlyCollection<int>(numbers);
        }
    }
}
