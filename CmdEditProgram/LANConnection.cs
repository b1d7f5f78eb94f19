/*
 * Implements IConnection over TCP. A host address of four integers and a port are held;
 * reachability is checked with ping before a TcpClient connects. Commands are written as text
 * lines ending in CS.CR and CS.LF. Replies are read into a growing buffer until a frame running
 * from CS.AtSign up to the next CS.CR is found or the deadline passes. The stream field serves as
 * the connected flag: Close clears it, and each send path reopens the connection while it is null.
 * An IOException during a send closes and reopens the socket and reports CONNECTION_ERROR.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;

namespace CmdEditProgram
{
    /// <summary>
    /// Connectionクラスの継承クラス：通信LANに関わる情報を持つ
    /// </summary>
    class LANConnection : IConnection
    {
        #region "プロパティ"

        /// <summary>
        /// TransmissionControlProtocolClass(TCP_IP)
        /// </summary>
        private System.Net.Sockets.TcpClient TcpClient { get; set; }

        /// <summary>
        /// データストリーム
        /// </summary>
        private System.Net.Sockets.NetworkStream stream { get; set; }

        /// <summary>
        /// LANアドレス
        /// </summary>
        private int[] hostIP { get; set; }

        /// <summary>
        /// LANアドレスのポート番号
        /// </summary>
        private int PortNumber { get; set; }

        #endregion

        #region "公開メソッド"

        /// <summary>
        /// LANConnectionクラスのインスタンスを初期化する
        /// </summary>
        /// <param name="lanSetting">通信LAN設定</param>
        public LANConnection(LANSetting lanSetting)
        {
            // Initialize must run first because SetLANSettings writes into the hostIP array it
            // allocates. The constructor does not connect; the first Open, or the first send while
            // the stream is null, does.
            this.Initialize();
            this.SetLANSettings(lanSetting);
        }


        /// <summary>
        /// 通信LAN設定
        /// </summary>
        public bool ChangeLANSettings(LANSetting lanSetting)
        {
            // The new settings are stored before the old connection is closed, so the reopen
            // targets the new address. The return value is the result of Open.
            this.SetLANSettings(lanSetting);
            this.Close();
            return this.Open();
        }

        /// <summary>
        /// 通信LAN設定
        /// </summary>
        public void SetLANSettings(LANSetting lanSetting)
        {
            // Copies exactly four elements, so lanSetting.IpAddress needs at least four or the
            // indexing throws. The port number is only stored and is not applied to an existing
            // connection.
            for (var i = 0; i < 4; ++i)
                this.hostIP[i] = lanSetting.IpAddress[i];

            this.PortNumber = lanSetting.PortNumber;
        }

        /// <summary>
        /// 接続開始
        /// </summary>
        /// <returns>true:接続開始, fase:接続停止</returns>
        public bool Open()
        {
            // Dotted-quad text: for example, {a,b,c,d} becomes "a.b.c.d". It is used both for the
            // ping and for the TCP connect.
            var adressString = this.hostIP[0].ToString() + "." + this.hostIP[1].ToString() + "." + this.hostIP[2].ToString() + "." + this.hostIP[3].ToString();

            try
            {
                // Up to three pings with a 500 ms timeout each. Failures at counts 0 and 1 retry;
                // a failure at count 2 returns false without attempting TCP.
                for (var count = 0; ; ++count)
                {
                    PingReply reply;
                    using (Ping ping = new Ping())
                        reply = ping.Send(adressString, 500);
                    if (reply.Status == IPStatus.Success)
                    {
                        Trace.WriteLine(adressString + ":○");
                        break;
                    }
                    else
                        Trace.WriteLine(adressString + ":×");

                    if (count > 1)  //リトライ回数
                        return false;
                }

                this.TcpClient = new System.Net.Sockets.TcpClient(adressString, this.PortNumber);
                this.stream = this.TcpClient.GetStream();
                // 65536 * 10000 ms is 655,360,000 ms, roughly 7.6 days, so reads are effectively
                // unbounded until SendMessage sets its own ReadTimeout.
                if (stream.CanTimeout)
                    stream.ReadTimeout = 65536 * 10000;

                return true;
            }
            catch (Exception err)
            {
                System.Console.WriteLine("mTCPOpen " + err.Message);
                return false;
            }
        }

        /// <summary>
        /// 機器との通信接続を切断し、データストリームを閉じる
        /// </summary>
        /// <returns>true:通信終了, false:通信処理中</returns>
        public bool Close()
        {
            bool result = false;

            try
            {
                if (this.stream != null)
                    this.stream.Close();
                this.stream = null;

                // The TcpClient is closed but its reference is kept; a null stream alone triggers
                // reconnection elsewhere. Returns false only if closing threw.
                if (this.TcpClient != null)
                    this.TcpClient.Close();

                result = true;
            }
            catch (Exception err)
            {
                System.Console.WriteLine("mCloseTCP Error !!! " + err.Message);
            }

            return result;
        }

        /// <summary>
        /// メッセージを送信する
        /// </summary>
        /// <param name="message">送信するメッセージ</param>
        /// <param name="pWaitFlag">true:待機する, false:待機しない</param>
        /// <param name="pTime">時間[s]</param>
        public MessageLog SendMessage(string message, bool pWaitFlag, int pTime, bool pChkFlag)
        {
            // receiveMessageStr accumulates decoded text across reads, and readBytes takes up to
            // 1024 bytes per read.
            string receiveMessageStr = "";
            byte[] readBytes = new byte[1024];
            try
            {
                // A null stream means no live connection. If the reopen fails, CONNECTION_ERROR is
                // returned before anything is written.
                if (this.stream == null)
                {
                    this.Close();
                    if (!this.Open()) return MessageLog.CreateSendMessageLog(receiveMessageStr, ErrorCode.CONNECTION_ERROR);
                }

                //送信
                if (this.stream.CanWrite)
                {
                    var baseMessageBytes = System.Text.Encoding.Default.GetBytes(message + CS.CR + CS.LF);
                    System.Console.WriteLine("SendCommand:" + message);
                    this.stream.Write(baseMessageBytes, 0, baseMessageBytes.Length);
                }

                //待機
                this.stream.ReadTimeout = pTime * 1000;
                // Without waiting, the call still blocks for pTime seconds, then returns an empty
                // receive log.
                if (!pWaitFlag)
                {
                    System.Threading.Thread.Sleep(pTime * 1000);

                    return MessageLog.CreateReceiveMessageLog(receiveMessageStr);
                }

                //受信
                var endTime = DateTime.Now;
                // The deadline is pTime seconds from now, but it is only compared after each Read
                // returns. A Read that outlasts ReadTimeout throws IOException, which the catch
                // reports as CONNECTION_ERROR.
                endTime = endTime.AddSeconds(pTime);

                DateTime currentTime;
                do
                {
                    currentTime = DateTime.Now;

                    if (this.stream.CanRead)
                    {
                        var readSize = this.stream.Read(readBytes, 0, readBytes.Length);
                        // Zero bytes means the peer closed the connection. The thrown IOException
                        // reaches the catch, which reconnects.
                        if (readSize == 0)
                            throw new System.IO.IOException("接続が閉じられました");
                        receiveMessageStr += System.Text.Encoding.Default.GetString(readBytes, 0, readSize);
                        var startIndex = receiveMessageStr.IndexOf(CS.AtSign);
                        if (startIndex >= 0)
                        {
                            // endIndex counts from the at sign; -1 means the frame's CR has not
                            // arrived yet, and the loop reads more. The kept frame includes the at
                            // sign and drops CR and everything after it.
                            var endIndex = receiveMessageStr.Substring(startIndex).IndexOf(CS.CR);
                            if (endIndex > 0)
                            {
                                receiveMessageStr = receiveMessageStr.Substring(startIndex, endIndex);
                                if (pChkFlag)
                                {
                                    // With pChkFlag, the frame must contain the first four
                                    // characters of the sent message. Message needs four or more
                                    // characters, or Substring throws ArgumentOutOfRangeException,
                                    // which this method does not catch. A non-matching frame keeps
                                    // the loop reading.
                                    if (0 > receiveMessageStr.IndexOf(message.Substring(0, 4)))
                                        continue;

                                    System.Console.WriteLine("ReceiveCommand:" + receiveMessageStr);
                                    return MessageLog.CreateReceiveMessageLog(receiveMessageStr);
                                }

                                return MessageLog.CreateReceiveMessageLog(receiveMessageStr);
                            }
                        }
                    }

                } while (currentTime < endTime);

                // Reached when the deadline passes after a read without a complete frame; the
                // partial text is returned with CONNECTION_TIMEOUT.
                return MessageLog.CreateReceiveMessageLog(receiveMessageStr, ErrorCode.CONNECTION_TIMEOUT);
            }
            catch (System.IO.IOException err)
            {
                System.Console.WriteLine("SendMessageTCP Error !!! " + err.Message);

                // The partial text collected so far is kept in the log. The socket is then closed
                // and reopened so the next call starts on a fresh connection; the reopen's result
                // is not checked.
                var messageLog = MessageLog.CreateReceiveMessageLog(receiveMessageStr);
                messageLog.ErrorCode = ErrorCode.CONNECTION_ERROR;
                this.Close();
                this.Open();

                return messageLog;
            }
        }

        /// <summary>
        /// Batch variant: all messages go out in a single write, and ReadReceiveMessage matches
        /// replies to them in order. Unlike the single overload, any partial text is dropped when
        /// an IOException occurs.
        /// </summary>
        public MessageLog SendMessage(string[] messages, bool pWaitFlag, int pTime, bool pChkFlag)
        {
            try
            {
                if (!this.ValidateCanWrite())
                    return MessageLog.CreateSendMessageLog(string.Empty, ErrorCode.CONNECTION_ERROR);

                this.WriteStream(messages);
                if (!pWaitFlag)
                {
                    System.Threading.Thread.Sleep(pTime * 1000);
                    return MessageLog.CreateReceiveMessageLog(string.Empty);
                }

                return this.ReadReceiveMessage(pTime, pChkFlag, messages);
            }
            catch (System.IO.IOException err)
            {
                System.Console.WriteLine("SendMessageTCP Error !!! " + err.Message);

                var messageLog = MessageLog.CreateReceiveMessageLog(string.Empty, ErrorCode.CONNECTION_ERROR);
                this.Close();
                this.Open();

                return messageLog;
            }
        }

        #endregion

        #region "非公開メソッド"

        /// <summary>
        /// メッセージを出力ストリームに書き込める状態か判定する
        /// </summary>
        private bool ValidateCanWrite()
        {
            // Reopens only when the stream is null; Close runs first to release any leftover
            // TcpClient.
            if (this.stream != null)
                return true;

            this.Close();
            return this.Open();
        }

        /// <summary>
        /// ストリームに書き込む
        /// </summary>
        private void WriteStream(string message)
        {
            if (!this.stream.CanWrite)
                return;

            var baseMessageBytes = System.Text.Encoding.Default.GetBytes(message + CS.CR + CS.LF);
            this.stream.Write(baseMessageBytes, 0, baseMessageBytes.Length);
        }

        /// <summary>
        /// ストリームに書き込む
        /// </summary>
        private void WriteStream(string[] messages)
        {
            if (!this.stream.CanWrite)
                return;

            // Each message gets its own CS.CR and CS.LF, and all bytes go out in one Write. For
            // example, ["A","B"] sends A, CR, LF, B, CR, LF.
            var sendDataList = new List<byte>();
            foreach (var message in messages)
            {
                var baseMessageBytes = System.Text.Encoding.Default.GetBytes(message + CS.CR + CS.LF);
                sendDataList.AddRange(baseMessageBytes);
            }
            
            var baseMessageBytear = sendDataList.ToArray();
            this.stream.Write(baseMessageBytear, 0, baseMessageBytear.Length);

            System.Console.WriteLine("SendMessageRS " + System.Text.Encoding.Default.GetString(baseMessageBytear) + " Send !!!");
        }

        /// <summary>
        /// Reads until every entry of referMessages has a matching reply frame or the deadline
        /// passes. count is the index of the next expected message and survives across reads, while
        /// each pass re-extracts frames from the start of the whole buffer.
        /// </summary>
        private MessageLog ReadReceiveMessage(int timeoutSecound, bool checkFlag, string[] referMessages)
        {
            string receiveMessageStr = "";
            byte[] readBytes = new byte[1024];
            int count = 0;

            //待機
            this.stream.ReadTimeout = timeoutSecound * 1000;

            //受信
            var endTime = DateTime.Now.AddSeconds(timeoutSecound);
            DateTime currentTime;

            do
            {
                currentTime = DateTime.Now;

                //受信可能なストリームか?
                if (!this.stream.CanRead) continue;

                // Read blocks for up to ReadTimeout. Zero bytes means the peer closed, which is
                // turned into an IOException for the caller's catch.
                var readSize = this.stream.Read(readBytes, 0, readBytes.Length);
                if (readSize == 0)
                    throw new System.IO.IOException("接続が閉じられました");
                receiveMessageStr += System.Text.Encoding.Default.GetString(readBytes, 0, readSize);

                //受信した情報が決められた体裁であるか
                if (ValidateReceiveMessage(receiveMessageStr)) continue;

                //受信メッセージをチェックする
                if (!checkFlag)
                    return MessageLog.CreateReceiveMessageLog(receiveMessageStr);

                //受信メッセージリストを取得する			
                foreach (var receiveMessage in ExtractValidReceiveMessage(receiveMessageStr))
                {
                    // A frame matches when it contains the first four characters of
                    // referMessages[count]; other frames are skipped. Example: messages "@AAA1"
                    // and "@BBB2" with frames "@AAA,OK" and "@BBB,OK". The first frame advances
                    // count to 1, and the second matches the last entry and is returned.
                    var messageLog = this.ValidateReceiveMessageFormat(receiveMessage, referMessages[count]);
                    if (messageLog == null) continue;

                    if (count < referMessages.Length - 1)
                    {
                        ++count;
                    }
                    else
                        return messageLog;
                }

            } while (currentTime < endTime);


            // Returned when not every expected reply was seen before the deadline; the raw buffer
            // is kept.
            return MessageLog.CreateReceiveMessageLog(receiveMessageStr, ErrorCode.CONNECTION_TIMEOUT);
        }

        private MessageLog ValidateReceiveMessageFormat(string receiveMessage, string referMessage)
        {
            // Needs referMessage of four or more characters; a null return means no match.
            if (0 <= receiveMessage.IndexOf(referMessage.Substring(0, 4)))
                return MessageLog.CreateReceiveMessageLog(receiveMessage);

            return null;
        }

        /// <summary>
        /// 受信メッセージ判定
        /// </summary>
        /// <param name="receiveMessage">受信メッセージ</param>
        private bool ValidateReceiveMessage(string receiveMessage)
        {
            // Returns true while no complete frame exists yet, meaning no at sign or no CR after
            // it. For example, "@ABC" gives true, while "@ABC" followed by CR gives false.
            var startPosition = GetReceiveMessageStartPosition(receiveMessage);
            if (startPosition < 0) return true;

            var endPostion = GetReceiveMessageEndPosition(receiveMessage, startPosition);
            return (endPostion - startPosition) <= 0;
        }

        /// <summary>
        /// 受信メッセージリストを抽出するメソッド
        /// </summary>
        /// <param name="receiveMessage">受信メッセージ</param>
        private List<string> ExtractValidReceiveMessage(string receiveMessage)
        {
            var receiveMessageStrList = new List<string>();

            var startPosition = 0;
            var endPosition = 0;
            // Scans left to right, each search resuming at the previous CR, and collects frames
            // without their CR; a trailing frame with no CR is dropped. Example: "x@A" CR LF "@B"
            // CR LF "@C" yields "@A" and "@B".
            do
            {
                startPosition = this.GetReceiveMessageStartPosition(receiveMessage, endPosition);
                if (startPosition < 0) break;

                endPosition = this.GetReceiveMessageEndPosition(receiveMessage, startPosition);
                if (endPosition < 0) break;
                var validReceiveMessage = receiveMessage.Substring(startPosition, endPosition - startPosition);

                receiveMessageStrList.Add(validReceiveMessage);

            } while (startPosition >= 0);

            return receiveMessageStrList;
        }

        /// <summary>
        /// 受信メッセージの開始位置を取得する
        /// </summary>
        private int GetReceiveMessageStartPosition(string receiveMessage, int startIndex = 0)
        {
            return receiveMessage.IndexOf(CS.AtSign, startIndex);
        }

        /// <summary>
        /// 受信メッセージの終端位置を取得する
        /// </summary>
        private int GetReceiveMessageEndPosition(string receiveMessage, int startPosition = 0)
        {
            return receiveMessage.IndexOf(CS.CR, startPosition);
        }

        /// <summary>
        /// LANConnectionクラスのインスタンスを初期化する
        /// </summary>
        private void Initialize()
        {
            // Fixed four-element array that SetLANSettings fills in place.
            this.hostIP = new int[4];
        }

        #endregion
    }
}
