/*
 * Port and model lists for the old format, each numbered from 0 in listed order, so inserting a
 * member renumbers those after it.
 */
namespace CmdEditProgram
{
    /// <summary>
    /// 旧フォーマットのポートを表す
    /// </summary>
    public enum OldFormatPort
    {
        /// <summary>
        /// Nineteen members, valued 0 to 18: six RS ports, twelve LAN ports, then loopback.
        /// </summary>
        portRS1,
        portRS2,
        portRS3,
        portRS4,
        portRS5,
        portRS6,
        portLAN1,
        portLAN2,
        portLAN3,
        portLAN4,
        portLAN5,
        portLAN6,
        portLAN7,
        portLAN8,
        portLAN9,
        portLAN10,
        portLAN11,
        portLAN12,
        portLoopBack,
    }

    /// <summary>
    /// 旧フォーマット機種
    /// </summary>
    public enum OldFormatProduct
    {
        /// <summary>
        /// Sixteen models, valued 0 to 15.
        /// </summary>
        MSD_5401,
        MSD_5402,
        MSD_5403,
        MSD_5404,
        MSD_804FD,
        MSD_501,
        MSD_502,
        MSD_701,
        MSD_702,
        ICP_9401,
        MSD_EX32,
        MSD_7201,
        MSD_7202,
        MSD_7203,
        MSD_7204,
        SWC_2000
    }
}
