/*
 * Holds one shared instance of each server-side command table, split into Set and Get tables. The
 * tables cover external commands, reply commands, command-link data, toggle and startup, RS-232C
 * settings and mode, IP address, subnet mask, gateway, LAN function and LAN port. Each field is
 * created by its static initializer when the class is initialized, so every caller that reaches a
 * table through here uses the same object and any state it keeps. The fields are public and not
 * readonly, so assigning one replaces that table for every caller.
 */
namespace CmdEditProgram
{
    /// <summary>
    /// (サーバー側で発行する)コマンドテーブル機能のデータをコレクションする
    /// </summary>
    internal static class ServerCommandTableCollection
    {
        /// <summary>
        /// 外部機器制御設定取得用コマンドテーブル
        /// </summary>
        public static ServerCommandTableSetExternalCommand TableSetExternalCommand = new ServerCommandTableSetExternalCommand();
        /// <summary>
        /// 返答コマンド設定関数コマンドテーブル
        /// </summary>
        public static ServerCommandTableSetReplyCommand TableSetReplyCommand = new ServerCommandTableSetReplyCommand();
        /// <summary>
        /// Set-side command-link data table, created once by the static initializer like every
        /// other field here.
        /// </summary>
        public static ServerCommandTableSetCommandLinkData TableSetCommandLinkData = new ServerCommandTableSetCommandLinkData();
        /// <summary>
        /// Set-side command-link toggle table; it is a separate object from its Get-side
        /// counterpart below.
        /// </summary>
        public static ServerCommandTableSetCommandLinkToggle TableSetCommandLinkToggle = new ServerCommandTableSetCommandLinkToggle();

        /// <summary>
        /// コマンドリンク機能起動設定コマンドテーブル
        /// </summary>
        public static ServerCommandTableSetCommandLinkStartup TableSetCommandLinkStartup = new ServerCommandTableSetCommandLinkStartup();

        /// <summary>
        /// RS-232C通信パラメータ個別設定取得用コマンドテーブル
        /// </summary>
        public static ServerCommandTableSetRSCommunicationSetting TableSetRSCommunicationSetting = new ServerCommandTableSetRSCommunicationSetting();

        /// <summary>
        /// RS-232C通信パラメータモード設定取得用コマンドテーブル
        /// </summary>
        public static ServerCommandTableSetRSCommunicationMode TableSetRSCommunicationMode = new ServerCommandTableSetRSCommunicationMode();

        /// <summary>
        /// IPアドレス設定コマンドテーブル
        /// </summary>
        public static ServerCommandTableSetIPAddress TableSetIPAddress = new ServerCommandTableSetIPAddress();

        /// <summary>
        /// サブネットマスク設定コマンドテーブル
        /// </summary>
        public static ServerCommandTableSetSubnetMask TableSetSubnetMask = new ServerCommandTableSetSubnetMask();

        /// <summary>
        /// デフォルトゲートウェイアドレス設定コマンドテーブル
        /// </summary>
        public static ServerCommandTableSetGatewayAddress TableSetGatewayAddress = new ServerCommandTableSetGatewayAddress();

        /// <summary>
        /// LAN機能制御情報コマンドテーブル
        /// </summary>
        public static ServerCommandTableSetLANFunction TableSetLANFunction = new ServerCommandTableSetLANFunction();

        /// <summary>
        /// PJLink機能 ポート設定コマンドテーブル
        /// </summary>
        public static ServerCommandTableSetLANPort TableSetLANPort = new ServerCommandTableSetLANPort();

        ///<summary>
        /// バージョン取得関数コマンドテーブル
        /// </summary>
        public static ServerCommandTableGetVersion TableGetVersion = new ServerCommandTableGetVersion();
        /// <summary>
        /// 外部機器制御設定取得用コマンドテーブル
        /// </summary>
        public static ServerCommandTableGetExternalCommand TableGetExternalCommand = new ServerCommandTableGetExternalCommand();
        /// <summary>
        /// 返答コマンド設定取得用コマンドテーブル
        /// </summary>
        public static ServerCommandTableGetReplyCommand TableGetReplyCommand = new ServerCommandTableGetReplyCommand();
        /// <summary>
        /// Get-side command-link tables are distinct objects from the Set-side ones, so no instance
        /// is shared between a Set table and its Get counterpart.
        /// </summary>
        public static ServerCommandTableGetCommandLinkData TableGetCommandLinkData = new ServerCommandTableGetCommandLinkData();
        public static ServerCommandTableGetCommandLinkToggle TableGetCommandLinkToggle = new ServerCommandTableGetCommandLinkToggle();
        /// <summary>
        /// Completes the three Get-side command-link tables, matching TableSetCommandLinkStartup
        /// above.
        /// </summary>
        public static ServerCommandTableGetCommandLinkStartup TableGetCommandLinkStartup = new ServerCommandTableGetCommandLinkStartup();
     
        /// <summary>
        /// RS-232C通信パラメータ個別設定取得用コマンドテーブル
        /// </summary>
        public static ServerCommandTableGetRSCommunicationSetting TableGetRSCommunicationSetting = new ServerCommandTableGetRSCommunicationSetting();

        /// <summary>
        /// RS-232C通信パラメータモード取得用コマンドテーブル
        /// </summary>
        public static ServerCommandTableGetRSCommunicationMode TableGetRSCommunicationMode = new ServerCommandTableGetRSCommunicationMode();

        /// <summary>
        /// IPアドレス取得コマンドテーブル
        /// </summary>
        public static ServerCommandTableGetIPAddress TableGetIPAddress = new ServerCommandTableGetIPAddress();

        /// <summary>
        /// サブネットマスク取得コマンドテーブル
        /// </summary>
        public static ServerCommandTableGetSubnetMask TableGetSubnetMask = new ServerCommandTableGetSubnetMask();

        /// <summary>
        /// デフォルトゲートウェイアドレス取得コマンドテーブル
        /// </summary>
        public static  ServerCommandTableGetGatewayAddress TableGetGatewayAddress = new ServerCommandTableGetGatewayAddress();

        /// <summary>
        /// LAN機能制御情報コマンドテーブル
        /// </summary>
        public static ServerCommandTableGetLANFunction TableGetLANFunction = new ServerCommandTableGetLANFunction();

        /// <summary>
        /// PJLink機能ポート設定コマンドテーブル
        /// </summary>
        public static ServerCommandTableGetLANPort TableGetLANPort = new ServerCommandTableGetLANPort();


    }

}
