/*
 * Groups a fixed pin number with two SettingItems, control mode and pulse width, and supports
 * reset, cloning and overwriting from another pin. TakeOver is virtual so subclasses can add
 * matching rules before copying.
 */
namespace CmdEditProgram
{
    /// <summary>
    /// EXTrunk(多装)でのアドレス設定用クラス。
    /// </summary>
    class TallyPin : ITakeOverable<TallyPin>
    {
        /// <summary>
        /// ピン番号(0～3)。現在番号を入れ替えることはできないので,ReadOnly.
        /// </summary>
        public int PinNo { get; private set; }

        /// <summary>
        /// ピンの制御内容(H相 = 0/L相 = 1)。
        /// </summary>
        public SettingItems PinControl { get; private set; }

        /// <summary>
        /// ピンの発光時間。
        /// </summary>
        public SettingItems PalseWidth { get; private set; }

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="pinNo">出力ピン番号。</param>
        /// <param name="pinControl">制御内容。(0～1)</param>
        /// <param name="palseWidth">発光時間。(0～255)</param>
        public TallyPin(int pinNo, SettingItems pinControl, SettingItems palseWidth)
        {
            this.PinNo = pinNo;
            this.PinControl = pinControl;
            this.PalseWidth = palseWidth;
        }
        
        /// <summary>
        /// Intanceを初期値状態に戻す。
        /// </summary>
        public void Clear()
        {
            this.PinControl.Clear();
            this.PalseWidth.Clear();
        }

        /// <summary>
        /// 複製を行う。
        /// </summary>
        /// <returns>複製されたインスタンス。</returns>
        public virtual TallyPin Clone()
        {
            // PinNo is passed as it is, and both settings come from their own Clone methods.
            return new TallyPin(this.PinNo,
                                                    this.PinControl.Clone(),
                                                    this.PalseWidth.Clone());
        }

        /// <summary>
        /// Intanceを指定したSourceにて上書きする。
        /// </summary>
        /// <param name="source">上書きに使用するインスタンス。</param>
        /// <returns>結果。</returns>
        public virtual bool TakeOver(TallyPin source)
        {
            // 情報が一致しているか
            if (this.PinNo != source.PinNo)
            {
                // Reached for differing pin numbers, and nothing is changed. A null source throws
                // at the comparison above.
                return false;
            }

            // 情報を上書きする
            this.PinControl.TrySetValue(source.PinControl.Value);
            // Both TrySetValue results are ignored, so a rejected value keeps the old one while
            // the method still returns true.
            this.PalseWidth.TrySetValue(source.PalseWidth.Value);

            return true;
        }
    }
}
