/*
 * Describes the allowed values of a setting in one of three forms: a contiguous Start to Last
 * range expanded into Map, an explicit list of Parameters, or a list of ValueRange pieces. Which
 * fields are filled depends on the constructor. IsFixedValue and IsExist look only at Map, while
 * range checks elsewhere use Start and Last.
 */
using System.Collections.Generic;
using System.Linq;

namespace CmdEditProgram {

    //値の情報
    public class ValueMap {
        //最初の値
        public int Start { get; private set; }

        //最後の値
        public int Last { get; private set; }

        //有効な設定の範囲
        public IEnumerable<Parameter> Map { get; private set; }

        //初期値
        public int InitialValue { get; private set; }

        public List<ValueRange> ValueRangeList { get; private set; }

        public ValueMap(int start, int last, int initialValue) {

            this.Start = start;
            this.Last = last;
            this.InitialValue = initialValue;

            this.Map = GetRange();
        }

        public ValueMap(int start, int last) {

            this.Start = start;
            this.Last = last;
            this.InitialValue = start;

            this.Map = GetRange();
        }

        /// <summary>
        /// Only Map is set here; Start, Last and InitialValue stay 0.
        /// </summary>
        public ValueMap(int[] map) {
            this.Map = GetMap(map);
        }

        public ValueMap(int[] map, int initialValue) {
            this.Map = GetMap(map);
            this.InitialValue = initialValue;
            this.Start = this.Map.Select(s => s.Value).Min();
            this.Last = this.Map.Select(s => s.Value).Max();
        }

        public ValueMap(IEnumerable<Parameter> map, int initialValue) {
            this.Map = map;
            this.InitialValue = initialValue;
            this.Start = this.Map.Select(s => s.Value).Min();
            this.Last = this.Map.Select(s => s.Value).Max();
        }

        public ValueMap(Parameter[] map) {
            this.Map = map;
            // The first element becomes the initial value. Min and Max throw
            // InvalidOperationException on an empty array.
            this.InitialValue = map[0].Value;
            this.Start = this.Map.Select(s => s.Value).Min();
            this.Last = this.Map.Select(s => s.Value).Max();
        }

        /// <summary>
        /// Map stays null with this constructor. Start comes from the first range and Last from the
        /// last one in argument order, so ranges (0..9, 20..29) give Start 0 and Last 29.
        /// </summary>
        public ValueMap(int initialValue, params ValueRange[] ranges) {
            ValueRangeList = new List<ValueRange>();
            foreach (var range in ranges) {
                ValueRangeList.Add(range);
            }
            Start = ValueRangeList[0].Start;
            Last = ValueRangeList[ValueRangeList.Count - 1].Last;
            InitialValue = initialValue;
        }

        //値が固定か
        public bool IsFixedValue() {

            return (this.Map.Count() == 1);
        }


        //有効な範囲に数値が含まれているか
        public bool IsExist(int value) {
            // This is a linear search over Map, so a value inside Start to Last but missing from
            // an explicit list returns false.
            foreach (var s in this.Map) {
                if (value.Equals(s.Value)) {
                    return true;
                }
            }
            return false;
        }

        //最初、最後から有効な設定の範囲を生成。

        private Parameter[] GetRange() {
            // Start 3 and Last 6 give a count of 4, producing values 3, 4, 5 and 6. If Last equals
            // Start minus 1 the map is empty, and anything lower makes Enumerable.Range throw
            // ArgumentOutOfRangeException.
            int sum = (this.Last - this.Start) + 1;
            var valuemap = Enumerable.Range(Start, sum).ToArray();

            return this.GetMap(valuemap);
        }

        //バリューから有効な設定の範囲を生成。
        private Parameter[] GetMap(int[] valuemap) {

            var ret = new List<Parameter>();
            foreach (int s in valuemap) {
                ret.Add(new Parameter(s));
            }
            return ret.ToArray();
        }
    }
}
