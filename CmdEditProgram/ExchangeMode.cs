/*
 * Chooses whether device data is only sent, sent and checked, or used to update unit data.
 */
namespace CmdEditProgram
{
    /// <summary>
    /// 製品データの送受信をどうするか
    /// </summary>
    public enum ExchangeMode
    {
        SendOnly,
        SendAndChecked,
        UpDateUnitData
    }
}
