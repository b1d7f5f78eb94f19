/*
 * Works as a counter: each Publish first adds one and then returns the new value, and SetCount and
 * AddCount move the counter so that later IDs continue from the new point.
 */
namespace CmdEditProgram
{
    /// <summary>
    /// コマンドリンクのID番号を発行する
    /// 発行の度にカウントを1進めてから返す（new IDPublisher(0) の最初のIDは1、ID00は未使用）
    /// </summary>
    internal class IDPublisher
    {
        private int Count { get; set; }

        public IDPublisher() : this(0)
        {
        }

        public IDPublisher(int count)
        {
            this.Count = count;
        }

        /// <summary>次のIDを発行する</summary>
        public int Publish()
        {
            this.Count += 1;
            return this.Count;
        }

        /// <summary>カウントを設定する（SetCount(29) の次の発行は30）</summary>
        public void SetCount(int count)
        {
            this.Count = count;
        }

        /// <summary>不要なカウントを飛ばす</summary>
        public void AddCount(int count)
        {
            // With the count at 5, AddCount(3) makes the next Publish return 9.
            this.Count += count;
        }
    }
}
