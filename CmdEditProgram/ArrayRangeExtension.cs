/*
 * Extension methods that check an array against an ArrayRange, which supplies a maximum Count and
 * a per-index ValueRange with inclusive Start and Last bounds. TrySetValue writes the array into
 * the ref target only when every check passes. CanSetValue runs the same checks without writing,
 * and the bool overload checks length only.
 */
using System;
using System.Linq;

namespace CmdEditProgram
{
    static class ArrayRangeExtension
    {
        /// <summary>
        /// ArrayRangeの情報に合致するよう、配列の要素数および各要素に範囲値判定をし、
        /// 引数valueに入力された値をsourceの情報にセットする。
        /// セットが失敗する場合、Falseが返され、引数sourceは書き替えられない。
        /// セットが成功する場合、Trueが返され、引数sourceにvalueがセットされる。
        /// </summary>
        /// <param name="range">判定に使うArrayRange。</param>
        /// <param name="target">結果を書き込む配列。</param>
        /// <param name="value">入力値。</param>
        /// <returns>結果。</returns>
        public static bool TrySetValue(this ArrayRange range, ref int[] target, int[] value)
        {
            // Read before the null check on range, so a null value array throws even when no range
            // is given.
            int valueCount = value.Length;

            // 無指定だったらそのままTrue
            if (range == null)
            {
                // With no range the method reports success but leaves target untouched.
                return true;
            }

            // 長さが合致しない場合はNG
            if (range.Count < valueCount)
            {
                // Reached only when value is longer than Count. A shorter array, for example
                // length 2 against Count 3, passes.
                return false;
            }

            // 各要素ごとに範囲値を判定
            for (int i = 0; i <= valueCount - 1; i++)
            {
                var valuemap = range.ValueRange[i];
                // Bounds are inclusive. With Start 0 and Last 255, 255 passes, while 256 returns
                // false before target is touched.
                if (value[i] < valuemap.Start || valuemap.Last < value[i])
                {
                    return false;
                }
            }

            // Assigns the caller's array itself, so later changes to value are seen through
            // target.
            target = value;

            return true;
        }

        // Arrayの中身は判定しない
        public static bool TrySetValue(this ArrayRange range, ref bool[] target, bool[] value)
        {
            int valueCount = value.Length;

            // 無指定だったらそのままTrue
            if (range == null)
            {
                return true;
            }

            // 長さが合致しない場合はNG
            if (range.Count < valueCount)
            {
                return false;
            }
            // This overload never range-checks element values, only the length.
            target = value;

            return true;
        }

        /// <summary>
        /// ArrayRangeの情報に合致するよう、配列の要素数および各要素に範囲値判定を行い、
        /// 引数valueに入力された値がRangeの範囲内に収まるかを判定する。
        /// 収まらない場合、Falseが返され、収まる場合、Trueが返される。
        /// </summary>
        /// <param name="range">判定に使うArrayRange。</param>
        /// <param name="value">入力値。</param>
        /// <returns>結果。</returns>
        public static bool CanSetValue(this ArrayRange range, int[] value)
        {
            int valueCount = value.Length;

            // 無指定だったらそのままTrue
            if (range == null)
            {
                return true;
            }

            // 長さが合致しない場合NG
            if (range.Count < valueCount)
            {
                return false;
            }

            // 各要素ごとに範囲値を判定
            for (int i = 0; i <= valueCount - 1; i++)
            {
                // Same per-index check as TrySetValue, so true here means TrySetValue with the
                // same range and array also passes its checks.
                var valuemap = range.ValueRange[i];
                if (value[i] < valuemap.Start || valuemap.Last < value[i])
                {
                    return false;
                }
            }

            return true;
        }

    }
    
}
