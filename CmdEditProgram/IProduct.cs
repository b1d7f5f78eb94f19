namespace CmdEditProgram
{
    internal interface IProduct
    {
        /// <summary>
        /// 商品名メニュー
        /// </summary>
        /// <returns></returns>
        Product GetProductName();

        /// <summary>
        ///  外部命令メニュー
        /// </summary>
        /// <returns></returns>
        ExternalCommand GetExternalCommand();

        /// <summary>
        /// 返信命令メニュー
        /// </summary>
        /// <returns></returns>
        ReplyCommand GetReplyCommand();

        /// <summary>
        /// コマンドリンクメニュー
        /// </summary>
        /// <returns></returns>
        CommandLink GetCommandLink();

        /// <summary>
        ///  LAN通信メニュー
        /// </summary>
        /// <returns></returns>
        LANCommunication GetLAN_Communication();

        /// <summary>
        /// LAN動作メニュー
        /// </summary>
        /// <returns></returns>
        LANOperation GetLAN_Operation();

        /// <summary>
        ///  RS通信メニュー
        /// </summary>
        /// <returns></returns>
        RSCommunication GetRS_Communication();
    }
}
