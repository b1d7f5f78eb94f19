/*
 * Adds a fixed relay channel number to TallyPin, so cloning carries the channel and TakeOver
 * compares it. TakeOver copies settings only between pins of this type with the same channel and
 * pin number.
 */
namespace CmdEditProgram
{
    /// <summary>
    /// EXTrunkで使用する無電圧接点制御のピン設定クラス。チャンネル(内部リレー)を保持している。
    /// </summary>
    class ContactClosurePin : TallyPin
    {
        /// <summary>
        /// 識別チャンネルを取得する。
        /// </summary>
        public int Channel { get; private set; }

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="channel">ピンが属する内部リレーの種類(TallyChannel)。</param>
        /// <param name="pinNo">出力ピン番号。</param>
        /// <param name="pinControl">制御内容。(0～1)</param>
        /// <param name="palseWidth">発光時間。(0～255)</param>
        public ContactClosurePin(int channel, int pinNo, SettingItems pinControl, SettingItems palseWidth)
            : base(pinNo, pinControl, palseWidth)
        {
            this.Channel = channel;
        }

        /// <summary>
        /// 複製を行う。
        /// </summary>
        /// <returns>複製されたインスタンス。</returns>
        public override TallyPin Clone()
        {
            // Channel and PinNo are passed as they are; both settings come from their own Clone
            // methods.
            return new ContactClosurePin(this.Channel,
                                                                        this.PinNo,
                                                                        this.PinControl.Clone(),
                                                                        this.PalseWidth.Clone());
        }

        /// <summary>
        /// Intanceを指定したSourceにて上書きする。
        /// </summary>
        /// <param name="source">上書きに使用するインスタンス。</param>
        /// <returns>結果。</returns>
        public override bool TakeOver(TallyPin source)
        {
            // 同じジェネリック型かどうか
            if (source is ContactClosurePin == false)
            {
                // A plain TallyPin or any other subclass is refused, so TakeOver returns false and
                // changes nothing.
                return false;
            }

            // 情報が一致しているか
            if (this.Channel != ((ContactClosurePin)source).Channel)
            {
                return false;
            }

            // 情報が一致しているか
            if (this.PinNo != source.PinNo)
            {
                return false;
            }

            // 情報を上書きする
            this.PinControl.TrySetValue(source.PinControl.Value);
            // Both TrySetValue results are ignored. A value the target rejects leaves that setting
            // as it was, yet the method still returns true.
            this.PalseWidth.TrySetValue(source.PalseWidth.Value);

            return true;
        }
    }
}
