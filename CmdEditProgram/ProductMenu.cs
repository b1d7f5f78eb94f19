namespace CmdEditProgram
{
    /// <summary>
    /// 機器の設定メニュー
    /// </summary>
    public enum ProductMenu
    {
        /// <summary>
        /// 商品名メニュー
        /// </summary>
        PRODUCT_VERSION = 0,

        /// <summary>
        /// 外部命令メニュー
        /// </summary>
        EXTERNAL_COMMAND = 1,

        /// <summary>
        /// 返信命令メニュー
        /// </summary>
        REPLY_COMMAND = 2,

        /// <summary>
        /// コマンドリンクメニュー
        /// </summary>
        COMMAND_LINK = 3,

        /// <summary>
        /// RS通信メニュー
        /// </summary>
        RS_COMMUNITION = 4,

        /// <summary>
        /// LAN通信メニュー
        /// </summary>
        LAN_COMMUNICATION = 5,

        /// <summary>
        /// LAN動作メニュー
        /// </summary>
        LAN_OPERATION = 6
    }
}
