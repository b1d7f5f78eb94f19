/*
 * Writes a unit's connection settings over a CommandClient, choosing the RS-232C or LAN path from
 * AppConfig.ConnectFlag. Each path first clears the other interface's settings, then asks the user
 * to confirm, then sends the chosen interface's settings. The sending is done by a freshly built
 * RSSettingsClient or LANSettingsClient that shares the same UnitData, client and configuration.
 * RegisterCallback must set the progress callback before Write is called, because Write reports
 * status before doing anything else. A false result means a step failed; a declined confirmation
 * still returns true.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CmdEditProgram
{
    /// <summary>
    ///     通信設定の書き込み
    /// </summary>
    class CommunicationSettingsClient
    {
        /// <summary>
        ///     ユニットデータ
        /// </summary>
        private UnitData UnitData { get; set; }

        /// <summary>
        ///     通信クライアント
        /// </summary>
        private CommandClient Client { get; set; }

        /// <summary>
        ///     アプリケーションの起動設定
        /// </summary>
        private ApplicationConfiguration AppConfig { get; set; }

        #region コールバック
        /// <summary>
        ///     画面に表示する処理
        /// </summary>
        public Action<Color, string, int> DisplayMessage { get; private set; }
        #endregion

        #region 初期化
        /// <summary>
        ///     フィールドに渡されたオブジェクトを取り込む
        /// </summary>
        /// <param name="unitData">ユニットデータ</param>
        /// <param name="client">通信クライアント</param>
        /// <param name="appConfig">アプリケーションの起動設定</param>
        public CommunicationSettingsClient(UnitData unitData, CommandClient client, ApplicationConfiguration appConfig)
        {
            UnitData = unitData;
            Client = client;
            AppConfig = appConfig;
        }
        #endregion

        /// <summary>
        ///     書き込んでいる
        /// </summary>
        /// <returns>true: 続行 false: 終了</returns>
        public bool Write()
        {
            // DisplayMessage is invoked without a null check, so a callback must already be
            // registered through RegisterCallback.
            DisplayMessage(Color.Blue, "LAN/COM " + Properties.Resources.STR_WRITEING, 0);
            // Without a configuration no path can be chosen, so the write stops with false after
            // the status message has already been shown.
            if (AppConfig == null)
            {
                return false;
            }

            bool result;

            //RSポート設定
            if (AppConfig.ConnectFlag == ConnectionType.RS232C)
            {
                result = WriteRSConnecting();
            }
            else
            {
                // Any ConnectFlag value other than RS232C takes the LAN branch.
                result = WriteLANConnecting();
            }

            return result;
        }

        /// <summary>
        ///     メッセージ通知の関数を登録しておく
        /// </summary>
        /// <param name="callback">書き込み状況が記述された文字列を渡す関数</param>
        public void RegisterCallback(Action<Color, string, int> callback)
        {
            // Replaces any earlier callback; DeviceUpdater registers its own DisplayMessage here
            // right before calling Write.
            DisplayMessage = callback;
        }

        #region 非公開
        /// <summary>
        ///     RS接続の際に書き込む設定をすべて送る
        /// </summary>
        /// <returns>正常に動作したかを示す真偽値</returns>
        private bool WriteRSConnecting()
        {
            //RS⇒LAN接続の場合は、まず、以前の接続設定を解除しておく
            if (!WriteConnectionLAN(false))
            {
                // The LAN step runs with isConnecting false before anything RS-related; if it
                // fails, no RS settings are sent.
                return false;
            }

            // Declining the dialog returns true: the LAN step with isConnecting false has already
            // run, but no RS settings are written, and the caller treats this as success.
            if (MessageBox.Show(Properties.Resources.ConfirmChangeRSSetting + "\n\n(" + Properties.Resources.AcceptChangeConnectionSettings + ")"
                        , Properties.Resources.STR_SYSTEM_NAME, MessageBoxButtons.OKCancel) != DialogResult.OK)
            {
                return true;
            }
            //設定されているプリセットを確認、選択させる
            int connectingNumber = SelectConnectingSerialConnecterForm.ShowDialogResult(UnitData);
            // The serial connector number picked in the dialog is passed straight to
            // RSSettingsClient.
            return WriteConnectionRS(connectingNumber);
        }

        /// <summary>
        ///     LAN接続の際に書き込む設定をすべて送る
        /// </summary>
        /// <returns>正常に動作したかを示す真偽値</returns>
        private bool WriteLANConnecting()
        {
            //LAN⇒RS接続の場合は、まず、以前の接続設定を解除しておく
            if (!WriteConnectionRS(-1))
            {
                // Mirror of the RS path: RS settings are first written with -1 as the connecting
                // number before LAN is configured.
                return false;
            }

            if (MessageBox.Show(Properties.Resources.ConfirmChangeLANSetting + "\n\n(" + Properties.Resources.AcceptChangeConnectionSettings + ")"
                        , Properties.Resources.STR_SYSTEM_NAME, MessageBoxButtons.OKCancel) != DialogResult.OK)
            {
                // As on the RS path, cancelling after the clearing step still counts as success.
                return true;
            }
            return WriteConnectionLAN(true);
        }

        /// <summary>
        ///     LAN関連の設定変更
        /// </summary>
        /// <param name="isConnecting">設定を実行するかしないか（以前の接続設定の解除のみ行うときは、No）</param>
        /// <returns>処理が失敗したかどうか</returns>
        private bool WriteConnectionLAN(bool isConnecting)
        {
            // A new settings client is built for each call, so the clearing step and the writing
            // step use separate instances over the same CommandClient.
            LANSettingsClient lanSetting = new LANSettingsClient(UnitData, Client, AppConfig, isConnecting);
            return lanSetting.Write();
        }

        /// <summary>
        ///     RS232C関連の設定変更
        /// </summary>
        /// <param name="connectingNumber">どの通信機を接続するか</param>
        /// <returns>処理が失敗したかどうか</returns>
        private bool WriteConnectionRS(int connectingNumber)
        {
            RSSettingsClient rsSetting = new RSSettingsClient(UnitData, Client, AppConfig, connectingNumber);
            // True lets the caller continue; false stops its sequence.
            return rsSetting.Write();
        }
        #endregion
    }
}
