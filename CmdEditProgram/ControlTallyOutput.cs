/*
 * Holds the tally pins of one port with its port number. Clear, Clone and TakeOver act on every
 * pin in list order.
 */
using System.Collections.Generic;
using System.Linq;

namespace CmdEditProgram {

    //モデルのTallyコマンドクラス
    internal class ControlTallyOutput : ITakeOverable<ControlTallyOutput> {
        //ポート番号
        public int SpecifiedPortNumber { get; private set; }

        //TallyPin用クラスのリスト
        public List<TallyPin> TallyPins { get; private set; }

        /// <summary>
        /// ToList copies the sequence into a new list, so later changes to the caller's collection
        /// do not affect TallyPins.
        /// </summary>
        public ControlTallyOutput(int portNortNumber, IEnumerable<TallyPin> tallyPins) {
            SpecifiedPortNumber = portNortNumber;
            TallyPins = tallyPins.ToList();
        }

        //初期値に戻す
        public void Clear() {
            foreach (var tallyPin in TallyPins) {
                tallyPin.Clear();
            }
        }

        //複製を作成する
        public ControlTallyOutput Clone() {
            var ret = new List<TallyPin>();
            foreach (var tallyPin in this.TallyPins) {
                ret.Add(tallyPin.Clone());
            }
            return new ControlTallyOutput(this.SpecifiedPortNumber, ret);
        }


        /// <summary>
        /// Pins are paired by index, and the loop stops at the shorter of the two lists.
        /// SpecifiedPortNumber is never taken over from the source, and the method always returns
        /// true.
        /// </summary>
        public bool TakeOver(ControlTallyOutput source) {

            foreach (var i in System.Linq.Enumerable.Range(0, TallyPins.Count)) {
                if (source.TallyPins.Count - 1 < i) {
                    break;
                }

                this.TallyPins[i].TakeOver(source.TallyPins[i]);
            }

            return true;
        }
    }

}
