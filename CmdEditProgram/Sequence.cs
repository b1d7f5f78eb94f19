namespace CmdEditProgram
{
    /// <summary>
    /// 「機器に送信して」と「機器から返されるコマンドで」をシーケンスとする
    /// 処理は機器からのコマンド受信して行われる処理のことを表す
    /// なぜシーケンスが必要かというもとは「同じ機能（例えばゲートウェイアドレスをセットする）に対して
    /// メーカー毎にメニューが表示されるタイミングが異なる」などがある
    /// </summary>
    public enum Sequence
    {
        /// <summary>
        /// メーカー特有の機器に送信して
        /// </summary>
        SendCommand,

        /// <summary>
        /// メーカー特有の機器から返されるコマンドで
        /// </summary>
        ReturnCommand,

        /// <summary>
        /// メーカー特有の受信して行われる処理
        /// </summary>
        ProcessCommand
    }
}
