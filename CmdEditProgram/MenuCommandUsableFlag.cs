/*
 * Each value is a bit position, so a set of ports forms a mask: RS1 plus LAN2 gives (1 << 0) | (1
 * << 2) = 5.
 */
namespace CmdEditProgram
{
    /// <summary>
    /// 外部コマンドの送信ポートのビット位置（RS1、LAN1～8、ループバックの順）
    /// </summary>
    public enum MenuCommandUsableFlag
    {
        CMD_RS1 = 0,
        CMD_LAN1 = 1,
        CMD_LAN2 = 2,
        CMD_LAN3 = 3,
        CMD_LAN4 = 4,
        CMD_LAN5 = 5,
        CMD_LAN6 = 6,
        CMD_LAN7 = 7,
        CMD_LAN8 = 8,
        CMD_LOOP_BACK = 9,
    }
}
