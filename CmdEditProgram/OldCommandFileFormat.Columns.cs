/*
 * Gives row and column offsets for reading the old command-file format, written as enums so that
 * derived offsets follow from the block sizes. ControlOfFile gives the first row of each block and
 * the item count of each row. The column enums give positions within a row, and later columns are
 * computed from earlier counts, so changing one size shifts every column after it.
 */
namespace CmdEditProgram
{
    /// <summary>
    /// 旧形式コマンドファイルの行・列の位置
    /// 
    /// 行（0始まり）
    ///   0       : ヘッダ（先頭5文字は読み飛ばす）、キー文字列, 機種番号（OldFormatProduct の順）
    ///   1～2    : LAN1・LAN2 の通信設定（IPアドレス4, サブネットマスク4, ゲートウェイ4）
    ///   3～23   : 通信ポート（RS1～RS6 : モード, 通信フォーマット, SCI接続 / LAN1～LAN12 : ポート, 接続先4, TCP, PJLink, パスワード）
    ///   24～55  : 外部コマンド1～32
    ///   56～87  : 返信コマンド（エラー番号）1～32
    ///   88～    : コマンドボタン（コマンドリンク）
    /// 各行は「,」（および空白・改行）区切り
    /// </summary>
    partial class OldCommandFileFormat
    {
        /// <summary>ヘッダ行の項目</summary>
        private enum ParameterOfFile
        {
            KEY_STRING = 0,
            INDEX = 1,
            SIZE = 2,
        }

        /// <summary>ファイルの行の位置と、各行の項目数</summary>
        private enum ControlOfFile
        {
            COL_CONTROL = 0,
            COL_LAN1 = 1,
            COL_PORT1 = 3,
            COL_COMMAND1 = 24,
            COL_ERROR1 = 56,
            COL_COMMANDLINK1 = 88,

            /// <summary>
            /// Twelve items: four each for the IP address, subnet mask and gateway.
            /// </summary>
            COL_LAN_SIZE = 12,
            /// <summary>
            /// Eight items per port row: port, four access-address parts, TCP, PJLink and password.
            /// </summary>
            COL_PORT_SIZE = 8,
            /// <summary>
            /// This is one past the last external-command column; with S sending ports,
            /// DISPLAY_FLAG is S + 99, so a row holds S + 100 items.
            /// </summary>
            COL_COMMAND_SIZE = ColumnOfExternalCommand.DISPLAY_FLAG + 1,
            COL_COMMAND_ON = COL_COMMAND_SIZE,
            /// <summary>
            /// A reply row holds 3 + 30 + 30 = 63 items: memo, size, judge number, 30 reply bytes
            /// and 30 mask bytes.
            /// </summary>
            COL_ERROR_SIZE = ColumnOfReplyCommand.MASK_DATA + ReplyData.SIZE,
            /// <summary>
            /// A command-button row holds 5 + 10 = 15 items.
            /// </summary>
            COL_COMMANDLINK_SIZE = ColumnOfCommandLink.CONTROL_COMMAND + Commandlink.SIZE,
        }

        /// <summary>IPアドレスの各桁</summary>
        private enum IPAddressIndex
        {
            FIRST_ADDRESS = 0,
            SECOND_ADDRESS = 1,
            THIRD_ADDRESS = 2,
            FORTH_ADDRESS = 3,
        }

        /// <summary>LAN通信設定行・通信ポート行の項目</summary>
        private enum ColumnOfConfigCommand
        {
            LAN_IPADDRESS_1ST = 0,
            LAN_IPADDRESS_2ND = 1,
            LAN_IPADDRESS_3RD = 2,
            LAN_IPADDRESS_4TH = 3,
            LAN_SUBNET_1ST = 4,
            LAN_SUBNET_2ND = 5,
            LAN_SUBNET_3RD = 6,
            LAN_SUBNET_4TH = 7,
            LAN_GATEWAY_1ST = 8,
            LAN_GATEWAY_2ND = 9,
            LAN_GATEWAY_3RD = 10,
            LAN_GATEWAY_4TH = 11,

            /// <summary>
            /// The numbering restarts at 0 for each kind of row, so COM_MODE and LAN_PORT share the
            /// value 0; each block is read with its own members.
            /// </summary>
            COM_MODE = 0,
            COM_FORMAT1 = 1,
            COM_SCION = 2,

            LAN_PORT = 0,
            LAN_ACCESS_DOT1 = 1,
            LAN_ACCESS_DOT2 = 2,
            LAN_ACCESS_DOT3 = 3,
            LAN_ACCESS_DOT4 = 4,
            LAN_TCP = 5,
            LAN_PJLINK = 6,
            LAN_PWD = 7,
        }

        /// <summary>通信ポート行の並び（OldFormatPort の順：RS1～RS6, LAN1～LAN12）</summary>
        private enum OldCommunicationIndex
        {
            RS1 = OldFormatPort.portRS1,
            LAN1 = OldFormatPort.portLAN1,
            /// <summary>
            /// OUT1B has the same value as portLoopBack, the last port.
            /// </summary>
            OUT1B = OldFormatPort.portLoopBack,
        }

        /// <summary>外部コマンドの送信ポート選択の数（OldFormatPort の数）</summary>
        private enum OldSendingPort
        {
            /// <summary>
            /// There is one sending port per OldFormatPort value, from 0 through portLoopBack.
            /// </summary>
            SIZE = OldFormatPort.portLoopBack + 1,
        }

        /// <summary>外部コマンド行の項目</summary>
        private enum ColumnOfExternalCommand
        {
            PORT_SELECT = 0,
            /// <summary>
            /// PORT_SELECT takes one column per sending port, so PORT_TALLY follows them and the
            /// members that follow count on from it.
            /// </summary>
            PORT_TALLY = PORT_SELECT + OldSendingPort.SIZE,
            PORT_CEC,
            DELAY_TIME,
            ACK_TIMEOUT,
            ACK_RETRY,
            ACK_INTERVAL,
            ACK_RETRY_OVER,
            COMMAND_MEMO,
            SEND_COMMAND_SIZE,
            SEND_COMMAND,
            /// <summary>
            /// SEND_COMMAND covers 30 byte columns, and PIN_CONTROL and PIN_PULSE cover 9 each.
            /// </summary>
            PIN_CONTROL = SEND_COMMAND + Command.SIZE,
            PIN_PULSE = PIN_CONTROL + TallyData.SIZE,
            RECEIVE_COMMAND = PIN_PULSE + TallyData.SIZE,
            /// <summary>
            /// RECEIVE_COMMAND covers a fixed 32 columns, and EXE_COMMAND covers one column per CEC
            /// output (8).
            /// </summary>
            EXE_COMMAND = RECEIVE_COMMAND + 32,
            CEC_NORESPONSE = EXE_COMMAND + CecOutput.SIZE,
            COMMAND_DELIMITER,
            DISPLAY_FLAG,
        }

        /// <summary>送信コマンドのデータ数（16進）</summary>
        private enum Command
        {
            SIZE = 30,
        }

        /// <summary>タリー出力のピン数</summary>
        private enum TallyData
        {
            SIZE = 9,
        }

        /// <summary>CEC制御の出力数</summary>
        private enum CecOutput
        {
            SIZE = 8,
        }

        /// <summary>返信コマンド行の項目</summary>
        private enum ColumnOfReplyCommand
        {
            REPLY_MEMO = 0,
            COMMAND_SIZE = 1,
            JUDGE_NUM = 2,
            REPLY_COMMAND = 3,
            /// <summary>
            /// The mask starts right after the 30 reply bytes, at column 33.
            /// </summary>
            MASK_DATA = REPLY_COMMAND + ReplyData.SIZE,
        }

        /// <summary>返信コマンド・マスクのデータ数（16進）</summary>
        private enum ReplyData
        {
            SIZE = 30,
        }

        /// <summary>コマンドボタン行の項目（名称, 番号, トグル, 起動ステータス, リンク数, リンク先外部コマンド番号…）</summary>
        private enum ColumnOfCommandLink
        {
            TOGGLE = 2,
            STATUS = 3,
            CONTROL_COMMAND_SIZE = 4,
            CONTROL_COMMAND = 5,
        }

        /// <summary>コマンドボタン1つのリンク先の最大数</summary>
        private enum Commandlink
        {
            SIZE = 10,
        }
    }
}
