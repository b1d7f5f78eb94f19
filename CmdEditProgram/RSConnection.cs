/*
 * Implements IConnection over a serial port. Line settings are held in properties and copied onto
 * the SerialPort only when Open runs, through the parameterless mSetBaudRate, so ChangeRSSetting
 * takes effect at the next Open. A ComPortNo of 0 means no port: Open reports success without
 * opening, while both SendMessage overloads return CONNECTION_ERROR. Commands are sent as text
 * with CS.CR and CS.LF appended. Replies are polled from the port, decoded from Shift-JIS, and
 * scanned for a frame running from CS.AtSign up to CS.CR.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Text;

namespace CmdEditProgram
{
    /// <summary>
    /// Connectionクラスの継承クラス：通信RSに関わる情報を持つ
    /// </summary>
    class RSConnection : IConnection
    {
        #region "プロパティ"

        /// <summary>
        /// RS232CのCOMポート情報
        /// </summary>
        private System.IO.Ports.SerialPort stSerialPort { get; set; }

        /// <summary>
        /// 通信RSのポート番号
        /// </summary>
        public int ComPortNo { get; set; }

        /// <summary>
        /// Line settings applied by mSetBaudRate(); set only by the constructor or ChangeRSSetting.
        /// </summary>
        public int BaudRate { get; private set; }

        public int DataBit { get; private set; }

        public Parity Parity { get; private set; }

        public StopBits StopBit { get; private set; }

        #endregion

        #region "公開メソッド"

        /// <summary>
        /// RSConnectionクラスのインスタンスを初期化する
        /// </summary>
        /// <param name="rsSetting">通信RS設定</param>
        public RSConnection(RSSetting rsSetting)
        {
            // The port object is created unopened. The setting values are converted once here, and
            // nothing reaches the port until Open.
            this.ComPortNo = rsSetting.ComPort;
            this.stSerialPort = new SerialPort();
            this.BaudRate = rsSetting.BaudRate.ToInt();
            this.DataBit = rsSetting.DataBit.ToInt();
            this.Parity = rsSetting.ParityCheck.ToParity();
            this.StopBit = rsSetting.StopBit.ToStopBits();
        }

        /// <summary>
        /// Only updates the stored values; an open port keeps its old settings until Open is called
        /// again. Open reapplies them whether or not the port is already open.
        /// </summary>
        public void ChangeRSSetting(int baudRate, int dataBit, Parity parity, StopBits stopBit)
        {
            this.BaudRate = baudRate;
            this.DataBit = dataBit;
            this.Parity = parity;
            this.StopBit = stopBit;
        }

        /// <summary>
        /// 接続開始
        /// </summary>
        /// <returns>true:接続開始, fase:接続停止</returns>
        public bool Open()
        {
            try
            {
                // 0 is treated as no port configured and reported as success; sends then fail with
                // CONNECTION_ERROR.
                if (this.ComPortNo == 0)
                    return true;

                // The port name is "COM" plus the number: for example, 3 gives "COM3". Settings
                // are applied before opening, and an already open port is not reopened.
                this.stSerialPort.PortName = "COM" + this.ComPortNo.ToString();
                this.mSetBaudRate();
                if (!this.stSerialPort.IsOpen)
                    this.stSerialPort.Open();

                return true;
            }
            catch (Exception err)
            {
                System.Console.WriteLine("mRSOpen Error !!! " + err.Message);
                return false;
            }
        }

        /// <summary>
        /// 機器との通信接続を切断し、ポートを閉じる
        /// </summary>
        /// <returns>true:通信終了, false:通信処理中</returns>
        public bool Close()
        {
            // Always returns true; a failure while closing is only printed.
            try
            {
                if (this.stSerialPort.IsOpen)
                    this.stSerialPort.Close();
            }
            catch (Exception err)
            {
                System.Console.WriteLine("mCloseRS Error !!! " + err.Message);
            }
            return true;
        }

        /// <summary>
        /// メッセージを送信する
        /// </summary>
        /// <param name="pMsg">送信するメッセージ</param>
        /// <param name="pWaitFlag">true:待機する, false:待機しない</param>
        /// <param name="pTime">時間[s]</param>
        public MessageLog SendMessage(string pMsg, bool pWaitFlag, int pTime, bool pChkFlag)
        {
            // A null message throws before any port check. ComPortNo 0 returns CONNECTION_ERROR
            // without touching the port.
            if (pMsg == null)
            {
                throw new ArgumentNullException();
            }

            if (this.ComPortNo == 0)
            {
                var messageLog = MessageLog.CreateSendMessageLog(string.Empty);
                messageLog.ErrorCode = ErrorCode.CONNECTION_ERROR;
                return messageLog;
            }

            // Both timeouts are set per call from pTime seconds; for example, 5 becomes 5000 ms.
            this.stSerialPort.ReadTimeout = pTime * 1000;
            this.stSerialPort.WriteTimeout = pTime * 1000;

            string receiveMessage = "";
            try
            {
                //ポート切れチェック
                if (!this.stSerialPort.IsOpen)
                {
                    // A closed port is reopened. If that fails, the log carries CONNECTION_ERROR
                    // and nothing is written.
                    if (!this.Open())
                    {
                        var messageLog = MessageLog.CreateSendMessageLog(receiveMessage);
                        messageLog.ErrorCode = ErrorCode.CONNECTION_ERROR;
                        return messageLog;
                    }
                }

                //送信
                var baseMessageBytes = System.Text.Encoding.Default.GetBytes(pMsg + CS.CR + CS.LF);
                this.stSerialPort.Write(baseMessageBytes, 0, baseMessageBytes.Length);
                System.Console.WriteLine("SendMessageRS " + pMsg + " Send !!!");

                //返信メッセージ　待機しない場合
                if (!pWaitFlag)
                {
                    // No sleep on this path: the send log returns at once with an empty message.
                    return MessageLog.CreateSendMessageLog(receiveMessage);
                }

                //返信メッセージ　待機する場合
                var monitorCommand = pMsg.Substring(0, 4);

                //受信開始時間取得
                var startTime = DateTime.Now;

                //受信終了時間を設定
                var endTime = startTime.AddSeconds(pTime);
                DateTime currentTime;
                // Polls BytesToRead without sleeping until a frame arrives or the deadline passes.
                // Replies are matched against the first four characters of pMsg, so pMsg needs at
                // least four characters or Substring throws before polling starts.
                do
                {
                    //受信判定用現在時間取得
                    currentTime = DateTime.Now;

                    //受信データ有
                    if (this.stSerialPort.BytesToRead != 0)
                    {
                        // Takes all bytes currently buffered in one read.
                        int dataLength = this.stSerialPort.BytesToRead;
                        byte[] baseBuffer = new byte[dataLength];

                        //受信
                        this.stSerialPort.Read(baseBuffer, 0, dataLength);

                        // Incoming bytes are decoded as Shift-JIS by converting them to UTF-16,
                        // while outgoing text uses Encoding.Default.
                        var fromEncodeData = System.Text.Encoding.GetEncoding("shift-jis");
                        var toEncodeData = System.Text.Encoding.Unicode;
                        var buffer = System.Text.Encoding.Convert(fromEncodeData, toEncodeData, baseBuffer);
                        receiveMessage += toEncodeData.GetString(buffer);

                        //受信データあり
                        if (receiveMessage != "")
                        {
                            var startIndex = receiveMessage.IndexOf(CS.AtSign);
                            if (startIndex >= 0)
                            {
                                // endIndex counts from the at sign; a missing CR (-1) keeps the
                                // loop polling and appending. The kept frame starts at the at sign
                                // and ends before CR.
                                int endIndex = receiveMessage.Substring(startIndex).IndexOf(CS.CR);
                                if (endIndex > 0)
                                {
                                    receiveMessage = receiveMessage.Substring(startIndex, endIndex);
                                    if (pChkFlag)
                                    {
                                        // With pChkFlag, a frame that does not contain
                                        // monitorCommand keeps the loop polling. The trimmed frame
                                        // stays at the start of the buffer, and later bytes are
                                        // appended to it.
                                        if (0 > receiveMessage.IndexOf(monitorCommand))
                                            continue;

                                        System.Console.WriteLine("ReceiveMessageRS " + receiveMessage + " Send !!!");
                                        return MessageLog.CreateReceiveMessageLog(receiveMessage);
                                    }

                                    return MessageLog.CreateReceiveMessageLog(receiveMessage);
                                }
                            }
                        }
                    }

                } while (currentTime < endTime);

                // Deadline reached without a complete frame: the partial text is returned with
                // CONNECTION_TIMEOUT.
                var messageLog2 = MessageLog.CreateReceiveMessageLog(receiveMessage);
                messageLog2.ErrorCode = ErrorCode.CONNECTION_TIMEOUT;

                //タイムアウト処理
                return messageLog2;
            }
            catch (System.IO.IOException)
            {
                System.Console.WriteLine("SendMessage_Error!!");

                // The port is not reopened here; the partial text is kept with CONNECTION_ERROR.
                var messageLog = MessageLog.CreateReceiveMessageLog(receiveMessage);
                messageLog.ErrorCode = ErrorCode.CONNECTION_ERROR;
                return messageLog;
            }
        }

        /// <summary>
        /// Batch variant: writes all messages in one Write and waits for replies matching each in
        /// order. ValidateCanWrite fails for ComPortNo 0 or for a port that cannot be opened.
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
                    // Even without waiting, the call blocks for pTime seconds before returning an
                    // empty receive log.
                    System.Threading.Thread.Sleep(pTime * 1000);
                    return MessageLog.CreateReceiveMessageLog(string.Empty);
                }

                return this.ReadReceiveMessage(pTime, pChkFlag, messages);
            }
            catch (System.IO.IOException)
            {
                System.Console.WriteLine("SendMessage_Error!!");

                var messageLog = MessageLog.CreateReceiveMessageLog(string.Empty);
                messageLog.ErrorCode = ErrorCode.CONNECTION_ERROR;
                return messageLog;
            }
        }

        #endregion

        #region "非公開メソッド"

        /// <summary>
        /// COMポートチェック
        /// </summary>
        private bool ValidateCanWrite()
        {
            // 0 means no port; otherwise an open port passes and a closed one is opened.
            if (this.ComPortNo == 0)
                return false;

            if (this.stSerialPort.IsOpen)
                return true;

            return this.Open();
        }

        /// <summary>
        /// ストリームに書き込む
        /// </summary>
        private void WriteStream(string message)
        {
            var baseMessageBytes = System.Text.Encoding.Default.GetBytes(message + CS.CR + CS.LF);
            this.stSerialPort.Write(baseMessageBytes, 0, baseMessageBytes.Length);
            System.Console.WriteLine("SendMessageRS " + message + " Send !!!");
        }

        /// <summary>
        /// ストリームに書き込む
        /// </summary>
        private void WriteStream(string[] messages)
        {
            // Each message gets its own CS.CR and CS.LF, and the concatenated bytes go out in one
            // Write.
            var sendDataList = new List<byte>();
            foreach (var message in messages)
            {
                var baseMessageBytes = System.Text.Encoding.Default.GetBytes(message + CS.CR + CS.LF);
                sendDataList.AddRange(baseMessageBytes);
            }

            var baseMessageBytear = sendDataList.ToArray();
            this.stSerialPort.Write(baseMessageBytear, 0, baseMessageBytear.Length);

            System.Console.WriteLine("SendMessageRS " + System.Text.Encoding.Default.GetString(baseMessageBytear) + " Send !!!");
        }

        /// <summary>
        /// Polls until each entry of referMessages has a matching frame or the deadline passes.
        /// count is the index of the next expected message and persists across polls, while frames
        /// are re-extracted from the whole buffer on each pass.
        /// </summary>
        private MessageLog ReadReceiveMessage(int timeoutSecound, bool checkFlag, string[] referMessages)
        {
            string readMessage = "";
            var count = 0;

            var fromEncodeData = System.Text.Encoding.GetEncoding("shift-jis");
            var toEncodeData = System.Text.Encoding.Unicode;

            //待機
            this.stSerialPort.ReadTimeout = timeoutSecound * 1000;
            this.stSerialPort.WriteTimeout = timeoutSecound * 1000;

            //受信
            var endTime = DateTime.Now.AddSeconds(timeoutSecound);
            DateTime currentTime;

            do
            {
                currentTime = DateTime.Now;

                //受信データ無
                if (this.stSerialPort.BytesToRead == 0) continue;

                // When no bytes are pending, the continue above goes straight to the deadline
                // test, so an idle port busy-polls until endTime.
                var dataLength = this.stSerialPort.BytesToRead;
                var baseBuffer = new byte[dataLength];
                this.stSerialPort.Read(baseBuffer, 0, dataLength);

                // Each chunk is decoded as Shift-JIS and appended to readMessage.
                var buffer = System.Text.Encoding.Convert(fromEncodeData, toEncodeData, baseBuffer);
                readMessage += toEncodeData.GetString(buffer);

                //受信した情報が決められた体裁であるか
                if (ValidateReceiveMessage(readMessage)) continue;

                //受信メッセージをチェックする
                if (!checkFlag)
                    return MessageLog.CreateReceiveMessageLog(readMessage);

                //受信メッセージリストを取得する			
                foreach (var receiveMessage in ExtractValidReceiveMessage(readMessage))
                {
                    // Frames are matched on the first four characters of referMessages[count].
                    // Example: messages "@AAA1" and "@BBB2" with frames "@AAA,OK" and "@BBB,OK"
                    // advance count to 1, then return the "@BBB,OK" log. With checkFlag false, the
                    // whole raw buffer is returned as soon as one complete frame exists.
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

            // Deadline passed before every expected reply was seen; the raw buffer is returned
            // with CONNECTION_TIMEOUT.
            return MessageLog.CreateReceiveMessageLog(readMessage, ErrorCode.CONNECTION_TIMEOUT);
        }

        /// <summary>
        /// A frame containing the first four characters of referMessage yields a log, and null
        /// means no match. referMessage needs four or more characters.
        /// </summary>
        private MessageLog ValidateReceiveMessageFormat(string receiveMessage, string referMessage)
        {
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
            // True means no complete frame yet: either no at sign, or no CR after it.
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
            // Collects every CR-terminated frame that starts at an at sign, each search resuming
            // at the previous CR; an unterminated tail is left out. Example: "@A" CR "@B" CR "@C"
            // yields "@A" and "@B".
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
        /// RSポートのボーデレート設定（設定時使用）
        /// </summary>
        /// <param name="pNo"></param>
        public void mSetBaudRate(int pNo)
        {
            // Decodes pNo as a mixed-radix index straight onto the port, without updating the
            // stored properties, so the next Open overrides it. The digits are: pNo % 2 for stop
            // bits, (pNo / 2) % 3 for parity, (pNo / 6) % 2 for data bits, and pNo / 12 for baud
            // rate. Example: 17 gives Two stop bits, Even parity, 8 data bits and 9600 baud.
            try
            {
                // A negative pNo can give negative remainders, which match no case and leave that
                // setting unchanged.
                switch (pNo % 2)
                {
                    case 0:
                        this.stSerialPort.StopBits = StopBits.One;
                        break;
                    case 1:
                        this.stSerialPort.StopBits = StopBits.Two;
                        break;
                }

                pNo /= 2;
                switch (pNo % 3)
                {
                    case 0:
                        this.stSerialPort.Parity = Parity.None;
                        break;
                    case 1:
                        this.stSerialPort.Parity = Parity.Odd;
                        break;
                    case 2:
                        this.stSerialPort.Parity = Parity.Even;
                        break;
                }

                pNo /= 3;
                switch (pNo % 2)
                {
                    case 0:
                        this.stSerialPort.DataBits = 8;
                        break;
                    case 1:
                        this.stSerialPort.DataBits = 7;
                        break;
                }

                pNo /= 2;
                // Only 0 through 3 are handled, so pNo 0 through 47 covers every combination; 48
                // or more leaves the baud rate unchanged.
                switch (pNo)
                {
                    case 0:
                        this.stSerialPort.BaudRate = 4800;
                        break;
                    case 1:
                        this.stSerialPort.BaudRate = 9600;
                        break;
                    case 2:
                        this.stSerialPort.BaudRate = 19200;
                        break;
                    case 3:
                        this.stSerialPort.BaudRate = 38400;
                        break;
                }
            }
            catch (System.Exception err)
            {
                // A rejected value stops the remaining assignments, and the error is only printed.
                System.Console.WriteLine(err.Message);
            }
        }

        /// <summary>
        /// Copies the stored properties onto the port in order. If one setter throws, the later
        /// ones are skipped and the error is only printed.
        /// </summary>
        public void mSetBaudRate()
        {
            try
            {
                this.stSerialPort.BaudRate = this.BaudRate;
                this.stSerialPort.DataBits = this.DataBit;
                this.stSerialPort.Parity = this.Parity;
                this.stSerialPort.StopBits = this.StopBit;

            }
            catch (System.Exception err)
            {
                System.Console.WriteLine(err.Message);
            }
        }
        #endregion
    }
}
