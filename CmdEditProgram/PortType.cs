/*
 * Connection port codes, running from 0x01 to 0x1F without gaps, so default(PortType), which is 0,
 * names no member.
 */
namespace CmdEditProgram
{
    /// <summary>
    /// 接続ポート種別
    /// </summary>
    enum PortType
    {
        RS1           = 0x01,
        RS2           = 0x02,
        OUT1B_RS      = 0x03,
        OUT2B_RS      = 0x04,
        OUT3B_RS      = 0x05,
        OUT4B_RS      = 0x06,
        LAN1          = 0x07,
        LAN2          = 0x08,
        LAN3          = 0x09,
        LAN4          = 0x0A,
        LAN5          = 0x0B,
        LAN6          = 0x0C,
        LAN7          = 0x0D,
        LAN8          = 0x0E,
        OUT1B_LAN     = 0x0F,
        OUT2B_LAN     = 0x10,
        OUT3B_LAN     = 0x11,
        OUT4B_LAN     = 0x12,
        LoopBack      = 0x13,
        /// <summary>
        /// From here on RS and LAN kinds interleave, so RS ports sit at 0x01 to 0x06 and again at
        /// 0x14, 0x19, 0x1A and 0x1F, and no single range test finds them all.
        /// </summary>
        IN8_RS        = 0x14,
        OUT5          = 0x15,
        OUT6          = 0x16,
        OUT7          = 0x17,
        OUT8          = 0x18,
        OUTC_RS       = 0x19,
        IN5_RS        = 0x1A,
        LAN9          = 0x1B,
        LAN10         = 0x1C,
        LAN11         = 0x1D,
        LAN12         = 0x1E,
        IN6_RS        = 0x1F,
    }
}
