namespace CmdEditProgram
{
    /// <summary>
    /// コマンドテーブルの集積
    /// </summary>
    static class CommandTableCollection
    {
        #region "送信コマンド"

        /// <summary>
        /// コマンドグループ：Basic　コマンド：バックアップ
        /// </summary>
        public static CommandTableGetBackup TableBackup = new CommandTableGetBackup();

        /// <summary>
        /// コマンドグループ：Basic　コマンド：リストア
        /// </summary>
        public static CommandTableSetRestore TableRestore = new CommandTableSetRestore();

        /// <summary>
        /// コマンドグループ：Command Advanced　コマンド：外部入力シーケンス
        /// </summary>
        public static CommandTableSetExternalCommand TableSetExternalCommand = new CommandTableSetExternalCommand();

        /// <summary>
        /// コマンドグループ：Command Advanced　コマンド：返答用コマンド
        /// </summary>
        public static CommandTableSetReplyCommand TableSetReplyCommand = new CommandTableSetReplyCommand();

        /// <summary>
        /// コマンドグループ：コマンドリンク　コマンド：リンクデータ
        /// </summary>
        public static CommandTableSetCommandLinkData TableSetCommandLinkData = new CommandTableSetCommandLinkData();

        /// <summary>
        /// コマンドグループ：コマンドリンク　コマンド：リンク/トグル設定
        /// </summary>
        public static CommandTableSetCommandLinkToggle TableSetCommandLinkToggle = new CommandTableSetCommandLinkToggle();

        /// <summary>
        /// コマンドグループ：コマンドリンク　：起動時設定
        /// </summary>
        public static CommandTableSetCommandLinkStartup TableSetCommandLinkStartup = new CommandTableSetCommandLinkStartup();

        /// <summary>
        /// コマンドグループ：コマンドリンク　コマンド：コマンド削除
        /// </summary>
        public static CommandTableDeleteCommand TableDeleteCommand = new CommandTableDeleteCommand();

        /// <summary>
        /// コマンドグループ：通信設定　コマンド：RS通信設定
        /// </summary>
        public static CommandTableSetRSCommunicationSetting TableSetRSCommunicationSetting = new CommandTableSetRSCommunicationSetting();

        /// <summary>
        /// コマンドグループ：通信設定　コマンド：RS通信モード
        /// </summary>
        public static CommandTableSetRSCommunicationMode TableSetRSCommunicationMode = new CommandTableSetRSCommunicationMode();

        /// <summary>
        /// コマンドグループ：通信設定　コマンド：本体LAN IPアドレス
        /// </summary>
        public static CommandTableSetIPAddress TableSetIPAddress = new CommandTableSetIPAddress();

        /// <summary>
        /// コマンドグループ：通信設定　コマンド：サブネットマスク
        /// </summary>
        public static CommandTableSetSubnetMask TableSetSubnetMask = new CommandTableSetSubnetMask();

        /// <summary>
        /// コマンドグループ：通信設定　コマンド：デフォルトゲートウェイ
        /// </summary>
        public static CommandTableSetGatewayAddress TableSetGatewayAddress = new CommandTableSetGatewayAddress();

        /// <summary>
        /// コマンドグループ：通信設定　コマンド：LAN機能設定
        /// </summary>
        public static CommandTableSetLANFunction TableSetLANFunction = new CommandTableSetLANFunction();

        /// <summary>
        /// コマンドグループ：通信設定　コマンド：LANポート番号設定
        /// </summary>
        public static CommandTableSetLANPort TableSetLANPort = new CommandTableSetLANPort();

        /// <summary>
        /// コマンドグループ：通信設定　コマンド：SIMPLエコーバック設定
        /// </summary>
        public static CommandTableSetLANFunction2 TableSetLANFunction2 = new CommandTableSetLANFunction2();

        /// <summary>
        /// コマンドグループ：オプション　コマンド：オプションIPアドレス
        /// </summary>
        public static CommandTableSetOptionIPAddress TableSetOptionIPAddress = new CommandTableSetOptionIPAddress();

        /// <summary>
        /// コマンドグループ：オプション　コマンド：オプションサブネットマスク
        /// </summary>
        public static CommandTableSetOptionSubnetMask TableSetOptionSubnetMask = new CommandTableSetOptionSubnetMask();

        /// <summary>
        /// コマンドグループ：オプション　コマンド：オプションデフォルトゲートウェイ
        /// </summary>
        public static CommandTableSetOptionGatewayAddress TableSetOptionGatewayAddress = new CommandTableSetOptionGatewayAddress();

        /// <summary>
        /// コマンドグループ：シリアルコネクト　コマンド：シリアルコネクト設定
        /// </summary>
        public static CommandTableSetSCIConnect TableSetSCIConnect = new CommandTableSetSCIConnect();

        #endregion

        #region "受信コマンド"

        /// <summary>
        /// コマンドグループ：Basic　コマンド：バージョン
        /// </summary>
        public static CommandTableGetVersion TableGetVersion = new CommandTableGetVersion();

        /// <summary>
        /// コマンドグループ：Command Advanced　コマンド：外部入力シーケンス
        /// </summary>
        public static CommandTableGetExternalCommand TableGetExternalCommand = new CommandTableGetExternalCommand();

        /// <summary>
        /// コマンドグループ：Command Advanced　コマンド：返答用コマンド
        /// </summary>
        public static CommandTableGetReplyCommand TableGetReplyCommand = new CommandTableGetReplyCommand();

        /// <summary>
        /// コマンドグループ：コマンドリンク　コマンド：リンクデータ
        /// </summary>
        public static CommandTableGetCommandLinkData TableGetCommandLinkData = new CommandTableGetCommandLinkData();

        /// <summary>
        /// コマンドグループ：コマンドリンク　コマンド：リンク/トグル設定
        /// </summary>
        public static CommandTableGetCommandLinkToggle TableGetCommandLinkToggle = new CommandTableGetCommandLinkToggle();

        /// <summary>
        /// コマンドグループ：コマンドリンク　コマンド：起動時設定
        /// </summary>
        public static CommandTableGetCommandLinkStartup TableGetCommandLinkStartup = new CommandTableGetCommandLinkStartup();

        /// <summary>
        /// コマンドグループ：通信設定　コマンド：RS通信設定
        /// </summary>
        public static CommandTableGetRSCommunicationSetting TableGetRSCommunicationSetting = new CommandTableGetRSCommunicationSetting();

        /// <summary>
        /// コマンドグループ：通信設定　コマンド：RS通信モード
        /// </summary>
        public static CommandTableGetRSCommunicationMode TableGetRSCommunicationMode = new CommandTableGetRSCommunicationMode();

        /// <summary>
        /// コマンドグループ：通信設定　コマンド：本体LAN IPアドレス
        /// </summary>
        public static CommandTableGetIPAddress TableGetIPAddress = new CommandTableGetIPAddress();

        /// <summary>
        /// コマンドグループ：通信設定　コマンド：サブネットマスク
        /// </summary>
        public static CommandTableGetSubnetMask TableGetSubnetMask = new CommandTableGetSubnetMask();

        /// <summary>
        /// コマンドグループ：通信設定　コマンド：デフォルトゲートウェイ
        /// </summary>
        public static CommandTableGetGatewayAddress TableGetGatewayAddress = new CommandTableGetGatewayAddress();

        /// <summary>
        /// コマンドグループ：通信設定　コマンド：LAN機能設定
        /// </summary>
        public static CommandTableGetLANFunction TableGetLANFunction = new CommandTableGetLANFunction();

        /// <summary>
        /// コマンドグループ：通信設定　コマンド：LANポート番号設定
        /// </summary>
        public static CommandTableGetLANPort TableGetLANPort = new CommandTableGetLANPort();

        /// <summary>
        /// コマンドグループ：通信設定　コマンド：SIMPLエコーバック設定
        /// </summary>
        public static CommandTableGetLANFunction2 TableGetLANFunction2 = new CommandTableGetLANFunction2();

        /// <summary>
        /// コマンドグループ：オプション　コマンド：オプションボード
        /// </summary>
        public static CommandTableGetOptionBoard TableGetOptionBoard = new CommandTableGetOptionBoard();

        /// <summary>
        /// コマンドグループ：オプション　コマンド：オプションIPアドレス
        /// </summary>
        public static CommandTableGetOptionIPAddress TableGetOptionIPAddress = new CommandTableGetOptionIPAddress();

        /// <summary>
        /// コマンドグループ：オプション　コマンド：オプションサブネットマスク
        /// </summary>
        public static CommandTableGetOptionSubnetMask TableGetOptionSubnetMask = new CommandTableGetOptionSubnetMask();

        /// <summary>
        /// コマンドグループ：オプション　コマンド：オプションデフォルトゲートウェイ
        /// </summary>
        public static CommandTableGetOptionGatewayAddress TableGetOptionGatewayAddress = new CommandTableGetOptionGatewayAddress();

        /// <summary>
        /// コマンドグループ：シリアルコネクト　コマンド：シリアルコネクト設定
        /// </summary>
        public static CommandTableGetSCIConnect TableGetSCIConnect = new CommandTableGetSCIConnect();

        #endregion
    }
}
