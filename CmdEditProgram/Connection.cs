/*
 * Routes open, close and message exchange to either the RS-232C or the LAN connection object,
 * according to ConnectionType. A single flag, gSendFlag, marks an exchange in progress. Both
 * SendMessage overloads wait on it, set it around the delegated call and clear it afterwards, and
 * Close checks it before closing. Open always closes first, so set ConnectionType and the port
 * settings before calling Open.
 */
using System;
using System.IO.Ports;

namespace CmdEditProgram
{
    /// <summary>
    /// 接続するクラスです。
    /// </summary>
    internal class Connection : IConnection
    {
        /// <summary>※処理を行いデータに関わる処理を実行している場合はTrueを返すフラグです。
        /// データの送受信に関わる場合はTrueを返す。その他はFalseを返す変数です。
        /// </summary>
        private bool gSendFlag;

        /// <summary>Longのタイムアウトの時間ですが、このプログラムでは使用していません。</summary>
        private const int TIMEOUT_LONG = 3;

        /// <summary>接続できる最大数です。</summary>
        private const int CONNECT_MAX = 8;

        private const int CommandMinLength = 3;

        /// <summary> 接続の種類を示すプロパティです。</summary>
        public ConnectionType ConnectionType { get; set; } = ConnectionType.RS232C;

        /// <summary>RS-232C接続方式を所持するインスタンスです。</summary>
        private RSConnection RSConnection { get; set; }

        /// <summary>LAN接続方式を所持するインスタンスです。</summary>
        private LANConnection LANConnection { get; set; }

        /// <summary>Connectionクラスのインスタンスを初期化します。</summary>
        /// <param name="RSConnectionInfo">RS-232C接続方式を所持するインスタンスです。</param>
        /// <param name="LANConnectionInfo">LAN接続方式を所持するインスタンスです。</param>
        public Connection(RSConnection RSConnectionInfo, LANConnection LANConnectionInfo)
        {
            // Both connection objects are kept, and ConnectionType decides which one each call
            // uses, so each can be configured while the other is in use.
            this.RSConnection = RSConnectionInfo;
            this.LANConnection = LANConnectionInfo;
        }

        /// <summary>
        /// LANの設定を変更するメソッドです。
        /// </summary>
        /// <param name="ipAddress">LAN接続時に使われるipアドレスです。</param>
        /// <param name="portNumber">LAN接続時に使われるポート番号です。</param>
        /// <returns>成功か失敗を表します。</returns>
        public bool ChangeLANSetting(int[] ipAddress, int portNumber)
        {
            // Wraps the address and port in a new LANSetting and returns the LAN connection's
            // result.
            return this.LANConnection.ChangeLANSettings(new LANSetting(ipAddress, portNumber));
        }

        /// <summary>
        /// RS232の設定を変更するメソッドです。
        /// </summary>
        /// <param name="comPortNo">COMポートの番号</param>
        /// <param name="baudRate">UARTの通信設定</param>
        /// <param name="dataBit">UARTの通信設定</param>
        /// <param name="parity">UARTの通信設定</param>
        /// <param name="stopBits">UARTの通信設定</param>
        public void ChangeRSSetting(int comPortNo, int baudRate, int dataBit, System.IO.Ports.Parity parity, System.IO.Ports.StopBits stopBits)
        {
            // The COM port number is set on the RS connection directly, while the line parameters
            // go through ChangeRSSetting. None of this touches the LAN connection.
            this.RSConnection.ComPortNo = comPortNo;
            this.RSConnection.ChangeRSSetting(baudRate, dataBit, parity, stopBits);
        }

        /// <summary>
        /// 一度クローズしてから、RS232か、LANで接続します。
        /// </summary>
        /// <returns>成功か失敗を表します。</returns>
        public bool Open()
        {
            // Close acts on the connection that ConnectionType selects now, which is the same one
            // opened next.
            this.Close();

            try
            {
                // モードがRS232の場合、LANの場合でポートをオープンする
                if (this.ConnectionType == ConnectionType.RS232C)
                {
                    return this.RSConnection.Open();
                }
                else
                {
                    return this.LANConnection.Open();
                }
            }
            catch (Exception Err)
            {
                Console.WriteLine("mOpen Error !!! " + Err.Message);
                return false;
            }
        }

        /// <summary>
        /// RS232か、LANでクローズするメソッドです。
        /// </summary>
        /// <returns>成功か失敗を表します。</returns>
        public bool Close()
        {
            try
            {
                int Count = 0;

                // Waits for an exchange to end by checking gSendFlag up to 1000 times, with no
                // pause between checks. Once the checks run out, the close goes ahead even if the
                // flag is still set.
                do
                {   // gSendFlagがFalseならbreakする
                    if (!this.gSendFlag)
                    {
                        break;
                    }
                    Count += 1;
                } while (Count < 1000);

                // RSかLANで通信をCloseする
                if (this.ConnectionType == ConnectionType.RS232C)
                {
                    this.RSConnection.Close();
                }
                else
                {
                    this.LANConnection.Close();
                }
            }
            catch (Exception Err)
            {
                Console.WriteLine("mClose Error !!! " + Err.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 送受信のメソッドです。
        /// RTX編集時とCommand編集時の送受信を行う処理を持っています。
        /// </summary>
        /// <param name="message">送信するメッセージです。</param>
        /// <param name="waitFlag">データを受け取るまで待つフラグです。</param>
        /// <param name="timeOutSecound">タイムアウトの時間（秒）です</param>
        /// <param name="chkFlag">
        /// データ送受信時の確認中を表すフラグです。
        /// </param>
        /// <returns>成否と受信結果のデータを返します。</returns>
        public MessageLog SendMessage(string message, bool waitFlag, int timeOutSecound, bool chkFlag)
        {
            // 送受信の結果を格納するための変数
            MessageLog result = new MessageLog();

            try
            {
                int Count = 0;

                // Spins while another exchange holds the flag. If the flag stays set, on the 501st
                // pass Count exceeds 500, the flag is cleared and the loop ends, so the wait is
                // bounded by a pass count rather than by time.
                while (this.gSendFlag)
                {
                    Count += 1;

                    // もし500回を超えたら処理フラグをFalseにして処理を抜ける
                    if (Count > 500)
                    {
                        this.gSendFlag = false;
                    }
                }

                // 送受信中のフラグをtrueに変更して
                this.gSendFlag = true;

                // RS232接続だとか、LAN接続だとかに合わせてSendMessageの処理を実行
                if (this.ConnectionType == ConnectionType.RS232C)
                {
                    result = this.RSConnection.SendMessage(message, waitFlag, timeOutSecound, chkFlag);
                }
                else
                {
                    result = this.LANConnection.SendMessage(message, waitFlag, timeOutSecound, chkFlag);
                }

                // 送受信が完了したら送受信を受け取れるようにする
                this.gSendFlag = false;
            }

            catch (Exception Err)
            {
                // Clearing the flag on failure lets later exchanges proceed.
                this.gSendFlag = false;
                Console.WriteLine("mSendMessage Error !!! " + Err.Message);
            }
            // After a failure the caller receives the empty MessageLog created at the start.
            return result;
        }

        /// <summary>
        /// リモートコマンドの一覧の送受信のメソッドです。
        /// </summary>
        /// <param name="messages">送信するメッセージの配列です。</param>
        /// <param name="waitFlag">データを受け取るまで待つフラグです。</param>
        /// <param name="timeOutSecound">タイムアウトの時間（秒）です</param>
        /// <param name="chkFlag">
        /// データ送受信時の確認中を表すフラグです。
        /// </param>
        /// <returns>成否と受信結果のデータを返します。</returns>
        public MessageLog SendMessage(string[] messages, bool waitFlag, int timeOutSecound, bool chkFlag)
        {
            // 送受信の結果を格納するための変数
            MessageLog result = new MessageLog();

            try
            {
                int Count = 0;

                // Same bounded wait and flag handling as the single-message overload; the whole
                // array goes to the connection in one call while the flag is held.
                while (this.gSendFlag)
                {
                    Count += 1;

                    // もし500回を超えたら処理フラグをFalseにして処理を抜ける
                    if (Count > 500)
                    {
                        this.gSendFlag = false;
                    }
                }

                // 送受信中のフラグをtrueに変更して
                this.gSendFlag = true;

                // RS232接続だとか、LAN接続だとかに合わせてSendMessageの処理を実行
                if (this.ConnectionType == ConnectionType.RS232C)
                {
                    result = this.RSConnection.SendMessage(messages, waitFlag, timeOutSecound, chkFlag);
                }
                else
                {
                    result = this.LANConnection.SendMessage(messages, waitFlag, timeOutSecound, chkFlag);
                }

                // 送受信が完了したら送受信を受け取れるようにする
                this.gSendFlag = false;
            }

            catch (Exception Err)
            {
                this.gSendFlag = false;
                Console.WriteLine("mSendMessage Error !!! " + Err.Message);
            }
            return result;
        }
    }
}
