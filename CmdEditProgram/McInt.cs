/*
 * Each member's value is the tally pin number itself, not its index 0 to 5.
 */
namespace CmdEditProgram
{
    /// <summary>
    /// 接点制御出力のピンID（タリー出力ピン番号 22,23,24,47,48,49 の順にピン0～5）
    /// </summary>
    public enum McInt
    {
        T1A = 22,
        T1B = 23,
        T1C = 24,
        T2A = 47,
        T2B = 48,
        T2C = 49,
    }
}
