namespace CmdEditProgram
{
    /// <summary>
    /// ビットデータ
    /// </summary>
    internal class BitData
    {
        /// <summary>
        /// ビットデータ名を取得する
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// ビット位置を取得する
        /// </summary>
        public int BitPosition { get; private set; }

        /// <summary>
        /// 使用しているビットを示すフラグを取得、または設定する
        /// </summary>
        public bool IsUsed { get; set; }

        /// <summary>
        /// ビットデータを初期化する
        /// </summary>
        /// <param name="name">ビットデータ名</param>
        /// <param name="bitposition">ビット位置</param>
        public BitData(string name, int bitposition)
        {
            this.Name = name;
            this.BitPosition = bitposition;
        }

        /// <summary>
        /// コピーを作成する
        /// </summary>
        public BitData Clone()
        {
            var result = new BitData(this.Name, this.BitPosition);
            result.IsUsed = this.IsUsed;
            return result;
        }
    }
}
