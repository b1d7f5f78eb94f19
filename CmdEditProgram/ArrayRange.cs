/*
 * Describes a table by its entry count and an optional array of value ranges. The array
 * constructor derives Count from the array length, while the count-only constructor leaves
 * ValueRange null.
 */
namespace CmdEditProgram {

    //配列の情報
    public class ArrayRange : ICountable {

        //テーブル数
        public int Count { get; set; }

        //値の範囲
        public ValueMap[] ValueRange { get; private set; }

        public ArrayRange(ValueMap[] valueRange) {
            Count = valueRange.Length;
            this.ValueRange = valueRange;
        }

        public ArrayRange(int count) {
            Count = count;
        }

    }

}
