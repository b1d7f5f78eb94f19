namespace CmdEditProgram
{
    /// <summary>
    /// 機器との送受信で使う制御文字です。
    /// </summary>
    internal static class CS
    {
        /// <summary>コマンドの先頭です。</summary>
        public const string AtSign = "@";

        /// <summary>キャリッジリターンです。</summary>
        public const string CR = "\r";

        /// <summary>ラインフィードです。</summary>
        public const string LF = "\n";
    }
}
