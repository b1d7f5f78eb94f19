using System.Collections.Generic;

namespace CmdEditProgram
{
    /// <summary>
    ///     操作機能定義表 連結団体
    /// </summary>
    public class LANOperationGroup
    {
        /// <summary>
        ///     規定の操作機能定義表 ディテールの配列
        /// </summary>
        private List<LANOperationValueObject> LANOperations { get; set; }

        /// <summary>
        ///     新しい操作機能定義表 ディテールの配列を規定する 
        /// </summary>
        /// <param name="lanOperations">操作機能定義表 ディテールの配列</param>
        public LANOperationGroup(List<LANOperationValueObject> lanOperations)
        {
            LANOperations = lanOperations;
        }

        /// <summary>
        ///     保持している操作機能定義表 ディテールの配列から位置指定検索を行う
        /// </summary>
        /// <param name="index">配列添え字</param>
        /// <returns>操作機能定義表 ディテール</returns>
        public LANOperationValueObject this[int index]
        {
            get
            {
                return LANOperations[index];
            }
        }

        /// <summary>
        ///     指定したポートに割り当てられている接続中状態の先頭の操作機能定義表 接続番号ID を取得する
        /// </summary>
        /// <returns>接続番号ID</returns>
        /// <exception cref="KeyNotFoundException">指定したポートに割り当てられた接続中状態がなかった</exception>
        public int FirstConnectableConnectionNumber(int portNumber)
        {
            foreach (var value in LANOperations)
            {
                if (value.LANFunction.Mode == 0 && value.PortNumber == portNumber)
                {
                    return value.ConnectionID;
                }
            }

            throw new KeyNotFoundException();
        }

        /// <summary>
        ///     指定したポートに割り当てられている接続中状態の操作機能定義表 接続番号ID があるかを判断する
        /// </summary>
        /// <returns>true:ある false:ない</returns>
        public bool ContainsConnectableConnectionNumber(int portNumber)
        {
            try
            {
                FirstConnectableConnectionNumber(portNumber);
                return true;
            }
            catch (KeyNotFoundException)
            {
                return false;
            }
        }
    }
}
