namespace CmdEditProgram
{
    /// <summary>
    /// PJLinkコマンドを格納する構造体
    /// XMLにても読み込むため、Setterの仕様に注意。
    /// </summary>
    public class PJLinkCommandPattern
    {
        /// <summary>
        /// メモ（XMLインポートに使用）
        /// </summary>
        public string Memo { get; set; }

        /// <summary>
        /// 命令
        /// </summary>
        public int[] CommandData { get; set; }

        /// <summary>
        /// データサイズ（XMLインポートに使用）
        /// 公称値にして、-1であれば可変長とみなす
        /// </summary>
        public int DataSize { get; set; }
    }
}
