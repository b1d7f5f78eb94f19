namespace CmdEditProgram
{
    internal interface IExternalCommandTally
    {
        /// <summary>
        /// 端子番号
        /// </summary>
        int[] PinNo { get; set; }

        /// <summary>
        /// 端子制御
        /// </summary>
        int[] PinControl { get; set; }

        /// <summary>
        /// パルス幅
        /// </summary>
        int[] PalseWidth { get; set; }
    }
}
