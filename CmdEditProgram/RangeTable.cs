using System.Collections.Generic;

namespace CmdEditProgram
{
    /// <summary>
    /// Enum定義による、範囲定義の集まり。
    /// </summary>
    /// <typeparam name="TEnum">Enum定義。</typeparam>
    public class RangeTable<TEnum>
    {
        /// <summary>
        /// 値範囲の定義テーブル。
        /// </summary>
        public Dictionary<TEnum, ValueMap> ValueMapTable { get; private set; }

        /// <summary>
        /// 文字列範囲の定義テーブル。
        /// </summary>
        public Dictionary<TEnum, StringMap> CharMapTable { get; private set; }

        public Dictionary<TEnum, ICountable> ICountableTable { get; private set; }

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public RangeTable()
        {
            this.Initialize();
        }

        /// <summary>
        /// 値範囲の定義を追加・上書きする。
        /// </summary>
        /// <param name="key">定義Enumの要素。</param>
        /// <param name="map">値の範囲の定義。</param>
        public void SetValue(TEnum key, ValueMap map)
        {
            this.ValueMapTable[key] = map;
        }

        /// <summary>
        /// 文字列範囲の定義を追加・上書きする。
        /// </summary>
        /// <param name="key">定義Enumの要素。</param>
        /// <param name="map">文字列範囲の定義。</param>
        public void SetValue(TEnum key, StringMap map)
        {
            this.CharMapTable[key] = map;
        }

        /// <summary>
        /// ICountableの定義を追加・上書きする。
        /// </summary>
        /// <param name="key">定義Enumの要素。</param>
        /// <param name="map">文字列範囲の定義。</param>
        public void SetValue(TEnum key, ICountable map)
        {
            this.ICountableTable[key] = map;
        }

        /// <summary>
        /// 内部処理を初期化する。
        /// </summary>
        private void Initialize()
        {
            this.ValueMapTable = new Dictionary<TEnum, ValueMap>();
            this.CharMapTable = new Dictionary<TEnum, StringMap>();
            this.ICountableTable = new Dictionary<TEnum, ICountable>();
        }
    }
}
