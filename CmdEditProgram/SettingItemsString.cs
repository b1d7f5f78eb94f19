using System;

namespace CmdEditProgram
{
    /// <summary>
    /// Holds one string setting bounded by a StringMap and an optional extra check function. The
    /// StringMap's TrySetValue both validates the input and produces the value to store.
    /// CanSetValue runs it into a throwaway variable, while TrySetValue keeps its output. Clear,
    /// Clone and TakeOver build on these.
    /// </summary>
    class SettingItemsString : ITakeOverable<SettingItemsString>, ISettingItems<string>
    {
        #region Property

        /// <summary>
        /// 値の範囲の定義。
        /// </summary>
        public StringMap Range { get; private set; }

        /// <summary>
        /// 現在値。
        /// </summary>
        public string Value { get; private set; }

        /// <summary>
        /// 設定値のチェック方法を規定する関数。
        /// </summary>
        public Func<string, bool> CheckCaseFunction { get; private set; }

        #endregion
        #region Method

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public SettingItemsString(StringMap valueMap)
        {
            this.Range = valueMap;
            this.CheckCaseFunction = null;

            // Starts from the StringMap's initial value, so Range must be non-null here.
            this.Clear();
        }

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public SettingItemsString(StringMap valueMap, Func<string, bool> checkCaseFunction)
        {
            this.Range = valueMap;
            this.CheckCaseFunction = checkCaseFunction;

            this.Clear();
        }

        /// <summary>
        /// インスタンスを初期状態に戻す。
        /// </summary>
        public void Clear()
        {
            this.Value = this.Range.InitialValue;
        }

        /// <summary>
        /// 複製を行う。
        /// </summary>
        /// <returns>複製されたインスタンス。</returns>
        public SettingItemsString Clone()
        {
            // The clone shares this instance's StringMap and check function. The current value is
            // then re-applied through TrySetValue, so a value that fails the checks leaves the
            // clone at its initial value.
            var clone = new SettingItemsString(this.Range, this.CheckCaseFunction);

            clone.TrySetValue(this.Value);

            return clone;
        }

        /// <summary>
        /// Intanceを指定したSourceにて上書きする。
        /// </summary>
        /// <param name="source">上書きに使用するインスタンス。</param>
        /// <returns>結果。</returns>
        public bool TakeOver(SettingItemsString source)
        {
            if (source == null) return false;
            return this.TrySetValue(source.Value);
        }

        /// <summary>
        /// 値のセットを検証し、成功する場合はTrueを返す。
        /// </summary>
        /// <param name="value">検証対象の値。</param>
        /// <returns>検証結果。</returns>
        public bool CanSetValue(string value)
        {
            string exportValue = string.Empty;

            // Writes into a local only, so checking never changes Value.
            if (this.Range.TrySetValue(ref exportValue, value) == false)
            {
                return false;
            }

            // The extra function runs after the range check and receives the original input, not
            // the StringMap's output.
            if (this.CheckCaseFunction != null)
            {
                if (this.CheckCaseFunction(value) == false)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 値のセットを試行し、成功する場合はTrueを返す。
        /// </summary>
        /// <param name="value">試行対象の値。</param>
        /// <returns>試行結果。</returns>
        public bool TrySetValue(string value)
        {
            string exportValue = string.Empty;

            if (this.Range.TrySetValue(ref exportValue, value) == false)
            {
                return false;
            }

            if (this.CheckCaseFunction != null)
            {
                if (this.CheckCaseFunction(value) == false)
                {
                    return false;
                }
            }

            // Stores what the StringMap produced, which may differ from the input string.
            this.Value = exportValue;

            return true;
        }

        /// <summary>
        /// インスタンスを文字列に変換する。
        /// </summary>
        /// <returns>文字列。</returns>
        public override string ToString()
        {
            return this.Value;
        }

        #endregion
    }
}
