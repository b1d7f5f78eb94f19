namespace CmdEditProgram
{
    /// <summary>
    /// LAN機能の状態取得にて使用するデータ格納値オブジェクト
    /// </summary>
    public class LANFunctionValueObject
    {
        #region properties

        /// <summary>
        /// オペレーション機能定義表 ファンクションID
        /// </summary>
        public int FunctionID { get; private set; }

        /// <summary>
        /// 通信可否
        /// 0:通信可 1:通信停止
        /// </summary>
        public int Mode { get; private set; }

        /// <summary>
        /// 接続機器
        /// 0:プロジェクタ
        /// 1:PC
        /// 2:分配器
        /// 3:フロント
        /// 4:レア
        /// 5:サイド
        /// </summary>
        public int[] AccessPoint { get; private set; }

        /// <summary>
        /// PJLink
        /// 0:ON
        /// 1:OFF
        /// </summary>
        public int PJLink { get; private set; }

        /// <summary>
        /// TCP変更可否
        /// 0:TCP変更通知 ON
        /// 1:TCP変更通知 OFF
        /// </summary>
        public int TCP { get; private set; }

        /// <summary>
        /// パスワード
        /// </summary>
        public string Password { get; private set; }
        #endregion

        #region methods

        public LANFunctionValueObject(int functionID, int mode, int[] accessPoint, int pjLink, int tcp, string password)
        {
            FunctionID = functionID;
            Mode = mode;
            AccessPoint = accessPoint;
            PJLink = pjLink;
            TCP = tcp;
            Password = password;
        }
        #endregion
    }
}
