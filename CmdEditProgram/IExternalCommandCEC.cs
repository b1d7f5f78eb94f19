namespace CmdEditProgram
{
    internal interface IExternalCommandCEC
    {  
        /// <summary>
        /// CEC通信処理中の返答　プラスチェック機能
        /// </summary>
        int ProcessingNoReply { get; set; }

        /// <summary>
        /// 処理命令（出力）
        /// </summary>
        int[] Output { get; set; }

        /// <summary>
        /// 制御命令の配列　ユーザー定義
        /// </summary>
        int[] ControlCommand { get; set; }
    }
}
