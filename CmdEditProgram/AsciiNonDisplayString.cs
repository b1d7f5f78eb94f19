namespace CmdEditProgram
{
    /// <summary>
    /// ASCII非表示文字
    /// </summary>
    public enum AsciiNonDisplayString
    {
        ASCII_NUL = 0x00,  // NUL:Null（予約語）

        ASCII_SOH = 0x01,  // SOH:ヘッディング開始（Start Of Heading）
        ASCII_STX = 0x02,  // STX:テキスト開始（Start of Text）
        ASCII_ETX = 0x03,  // ETX:テキスト終了（End Of Text）
        ASCII_EOT = 0x04,  // EOT:転送終了（End of Transmission）
        ASCII_ENQ = 0x05,  // ENQ:照会（Enquiry）
        ASCII_ACK = 0x06,  // ACK:受信準備完了（Acknowledge）
        ASCII_BEL = 0x07,  // BEL:ベル（Bell）

        ASCII_BS  = 0x08,  // BS:バックスペース（Backspace）
        ASCII_HT  = 0x09,  // HT:水平タブ（Horizontal Tab）
        ASCII_LF  = 0x0A,  // LF:改行（Line Feed）
        ASCII_VT  = 0x0B,  // VT:垂直タブ（Vertical Tab）
        ASCII_FF  = 0x0C,  // FF:改頁（Form Feed）
        ASCII_CR  = 0x0D,  // CR:復帰（Carriage Return）

        ASCII_SO  = 0x0E,  // SO:シフトアウト（Shift Out）
        ASCII_SI  = 0x0F,  // SI:シフトイン（Shift In）
        ASCII_DLE = 0x10,  // DLE:伝送制御拡張（Data Link Escape ）

        ASCII_DC1 = 0x11,  // DC1:装置制御1（Device Control 1）
        ASCII_DC2 = 0x12,  // DC2:装置制御2（Device Control 2）
        ASCII_DC3 = 0x13,  // DC3:装置制御3（Device Control 3）
        ASCII_DC4 = 0x14,  // DC4:装置制御4（Device Control 4）
        ASCII_NAK = 0x15,  // NAK:受信不可（Negative Acknowledge）
        ASCII_SYN = 0x16,  // SYN:同期信号（Synchronous Idle）
        ASCII_ETB = 0x17,  // ETB:転送ブロック終了（End of Transmission Block）

        ASCII_CAN = 0x18,  // CAN:取消し（Cancel）
        ASCII_EM  = 0x19,  // EM:媒体終端（End of Medium）
        ASCII_SUB = 0x1A,  // SUB:置き換え（Substitute）
        ASCII_ESC = 0x1B,  // ESC:エスケープ（Escape）

        ASCII_FS  = 0x1C,  // FS:ファイル分離記号（File Separator）
        ASCII_GS  = 0x1D,  // GS:グループ分離記号（Group Separator）
        ASCII_RS  = 0x1E,  // RS:レコード分離記号（Record Separator）
        ASCII_US  = 0x1F,  // US:ユニット分離記号（Unit Separator）

        ASCII_SP  = 0x20,  // SP:スペース（Space）
        ASCII_DEL = 0x7F,  // DEL:デリート（Delete）
    }
}
