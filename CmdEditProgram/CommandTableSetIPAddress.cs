/*
 * Builds the IP address setting command from the first LAN communication entry and reads the
 * echoed address in the reply back into that entry. The command is @SIP followed by the four
 * address parts, each preceded by a comma. The reply parser works the same way as the IP address
 * getter: it reads the first four fields as integers and passes them to IpAddress.TrySetValue.
 */
using System;
using System.Collections.Generic;

namespace CmdEditProgram
{

    /// <summary>
    /// IPアドレス設定コマンドクラスです。
    /// </summary>
    class CommandTableSetIPAddress : ClientCommandTable<PatternSetIPAddress>
    {

        #region テーブル取得

        /// <summary>
        /// パターンに沿ったクエリ作成のテーブルをセットするメソッドです。
        /// </summary>
        protected override void SetTableGetCommandFromUnitData()
        {
            this.TableGetCommandFromUnitData = new Dictionary<PatternSetIPAddress, Func<Object, UnitData, string>>();
            Func<Object, UnitData, string> f = GetSendCommandFromUnitData;
            this.TableGetCommandFromUnitData.Add(PatternSetIPAddress.SEND_DEFAULT, f);
        }

        /// <summary>
        /// パターンに沿ったクエリ解釈のテーブルをセットするメソッドです。
        /// </summary>
        protected override void SetTableProcessForCommand()
        {
            // クエリ解釈テーブルを初期化する。
            this.TableGetUnitDataFromCommand = new Dictionary<PatternSetIPAddress, Func<string, Object, ErrorCode>>();
            Func<string, Object, ErrorCode> f1 = GetUnitDataFromCommand;
            this.TableGetUnitDataFromCommand.Add(PatternSetIPAddress.PROCESS_DEFAULT, f1);
        }

        #endregion

        #region 処理メソッド


        /// <summary>
        /// IPAddressを送るコマンドクエリです。
        /// </summary>
        /// <param name="parameter">クエリに不要のパラメータです。</param>
        /// <param name="unitData">本体システムの設定データです。</param>
        /// <returns>"@SIP,[IPアドレス１],[IPアドレス２],[IPアドレス３],[IPアドレス４],LF"</returns>
        public string GetSendCommandFromUnitData(Object parameter, UnitData unitData)
        {
            if (unitData == null)
            {
                // Unlike the getter's builder, this one needs unitData, because the command text
                // is taken from it.
                throw new ArgumentNullException();
            }
            // For example, address parts 192, 168, 1 and 10 give @SIP,192,168,1,10. No trailing
            // comma or line feed is added here.
            string sendText = "@SIP";
            // Only entry 0 of UnitLANCommunication is read, whatever its length.
            LANCommunication lanItem = unitData.UnitLANCommunication[0]; // 1ポート固定

            sendText = sendText + "," + lanItem.IpAddress.DotAddress1.ToString()
                                + "," + lanItem.IpAddress.DotAddress2.ToString()
                                + "," + lanItem.IpAddress.DotAddress3.ToString()
                                + "," + lanItem.IpAddress.DotAddress4.ToString();

            return sendText;
        }

        /// <summary>
        /// IPAddress設定コマンド応答を処理するメソッドです。
        /// </summary>
        /// <param name="message">コマンドメッセージです。</param>
        /// <param name="data">このコマンドクラスでは、使用しない。</param>
        /// <returns>エラーコード</returns>
        public ErrorCode GetUnitDataFromCommand(string message, Object data)
        {
            // nullチェック
            if (data == null)
            {
                // A null or wrongly typed data argument gives UNDIFINED_ERROR, which keeps it
                // apart from PARAMETER_ERROR for a bad reply.
                return ErrorCode.UNDIFINED_ERROR;
            }

            // 期待する引数クラスではなかったら、エラー。
            if (!(data is UnitData))
            {
                return ErrorCode.UNDIFINED_ERROR;
            }

            UnitData unitData = (UnitData)data;
            string[] overMessage = new string[128];
            // The field count is not compared. Fields 0 to 3 are the only ones read.
            int Param = GeneralPurpose.StringFormat.mGetParamString(message, ref overMessage, true);

            int[] ipv4 = new int[4];
            // The first non-integer field returns PARAMETER_ERROR before anything is written.
            if (!int.TryParse(overMessage[0], out ipv4[0]))
                return ErrorCode.PARAMETER_ERROR;
            if (!int.TryParse(overMessage[1], out ipv4[1]))
                return ErrorCode.PARAMETER_ERROR;
            if (!int.TryParse(overMessage[2], out ipv4[2]))
                return ErrorCode.PARAMETER_ERROR;
            if (!int.TryParse(overMessage[3], out ipv4[3]))
                return ErrorCode.PARAMETER_ERROR;

            // データの設定
            LANCommunication lanCommunication = unitData.UnitLANCommunication[0]; // 1ポート固定
            // There is no CanSetValue call before this write, and NORMAL is returned whatever
            // TrySetValue reports.
            lanCommunication.IpAddress.TrySetValue(ipv4);

            return ErrorCode.NORMAL;
        }

        #endregion

        /// <summary>
        /// 応答処理コマンド
        /// </summary>
        public override string CheckCommandFormat { get; protected set; } = "@SIP";
    }
}
