namespace CmdEditProgram
{
    /// <summary>
    /// LAN動作の値オブジェクト
    /// </summary>
    public class LANOperationValueObject
    {
        /// <summary>
        /// 商品情報に形式番。1から連続する番号である必要あり
        /// </summary>
        public int ConnectionID { get; private set; }

        /// <summary>
        /// ポート番号
        /// </summary>
        public int PortNumber { get; set; }

        /// <summary>
        /// LAN機能
        /// </summary>
        public LANFunctionValueObject LANFunction { get; set; }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="id"></param>
        public LANOperationValueObject(int id)
        {
            this.ConnectionID = id;
        }
    }
}
