/*
 * Describes an allowed set of integers as a Parameter array Map. Map is built either from every
 * integer between Start and Last or from an explicit list. IsExist scans Map for a value. The
 * array-based constructors leave Start and Last at their default of 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CmdEditProgram
{
    /// <summary>
    /// 整数の値ベースの範囲設定を行うクラス。
    /// </summary>
    public class ValueRange
    {
        /// <summary>
        /// 値の範囲。
        /// </summary>
        public int Start { get; private set; }

        /// <summary>
        /// 値の範囲。
        /// </summary>
        public int Last { get; private set; }

        /// <summary>
        /// 値の範囲。
        /// </summary>
        public Parameter[] Map { get; private set; }

        /// <summary>
        /// 初期値 Get：プロパティこの値
        /// </summary>
        public int InitialValue { get; private set; }

        /// <summary>
        /// 指定された最小・最大値によるコンストラクタ。
        /// </summary>
        /// <param name="start">最小値。</param>
        /// <param name="last">最大値。</param>
        /// <param name="initialValue">初期値</param>
        public ValueRange(int start, int last, int initialValue)
        {
            this.Start = start;
            this.Last = last;
            this.InitialValue = initialValue;
            // Map gets one Parameter per integer from start to last inclusive. For example, (0, 3,
            // 1) gives 0, 1, 2, 3 with initial value 1.
            this.Map = this.GetRange();
        }

        /// <summary>
        /// 指定された最小・最大値によるコンストラクタ。
        /// </summary>
        /// <param name="start">最小値。</param>
        /// <param name="last">最大値。</param>
        public ValueRange(int start, int last)
        {
            this.Start = start;
            this.Last = last;
            // The initial value defaults to the lower bound.
            this.InitialValue = start;
            this.Map = this.GetRange();
        }

        /// <summary>
        /// 指定された定数値によるコンストラクタ。
        /// </summary>
        /// <param name="value">繰り返す値。</param>
        public ValueRange(int value)
        {
            this.Start = value;
            this.Last = value;
            this.InitialValue = value;
            // A single-value range: Map holds just that value.
            this.Map = this.GetRange();
        }

        /// <summary>
        /// 指定された配列によるコンストラクタ。
        /// </summary>
        /// <param name="map">値の配列。</param>
        public ValueRange(int[] map)
        {
            // Start, Last and InitialValue all stay 0 here. Map holds the given values in order,
            // duplicates included.
            this.Map = this.GetMap(map);
        }

        /// <summary>
        /// 指定された配列と初期値によるコンストラクタ。
        /// </summary>
        /// <param name="map">値の配列。</param>
        /// <param name="initialValue">初期値。</param>
        public ValueRange(int[] map, int initialValue)
        {
            this.Map = this.GetMap(map);
            this.InitialValue = initialValue;
        }


        /// <summary>
        /// 指定された配列と初期値によるコンストラクタ。
        /// </summary>
        /// <param name="map">値の配列。</param>
        /// <param name="initialValue">初期値。</param>
        public ValueRange(Parameter[] map, int initialValue)
        {
            this.Map = map;
            this.InitialValue = initialValue;
        }

        /// <summary>
        /// 指定された配列に初期値を設定するコンストラクタ。
        /// </summary>
        /// <param name="map">値の配列。</param>
        public ValueRange(Parameter[] map)
        {
            this.Map = map;
            // The first entry becomes the initial value. An empty array throws
            // IndexOutOfRangeException, and a null first entry throws NullReferenceException.
            this.InitialValue = map[0].Value;
        }

        /// <summary>
        /// 指定された値がこの範囲に存在するかを取得する。
        /// </summary>
        /// <param name="value">検査する値。</param>
        /// <returns>存在する場合はTrue.</returns>
        public bool IsExist(int value)
        {
            foreach (Parameter ary in this.Map)
            {
                // Null entries, which can come only through the Parameter[] constructors, are
                // skipped.
                if (ary != null && value == ary.Value)
                {
                    return true;
                }
            }

            return false;
        }

        // 指定情報をもとに配列生成
        private Parameter[] GetRange()
        {
            // With last equal to start - 1 the count is 0 and Map is empty. A smaller last gives a
            // negative count, and Enumerable.Range throws ArgumentOutOfRangeException.
            int count = this.Last - this.Start + 1;
            int[] valuemap = Enumerable.Range(this.Start, count).ToArray();
            return this.GetMap(valuemap);
        }

        // 指定配列を[mapping]クラスに変化
        private Parameter[] GetMap(int[] valuemap)
        {
            List<Parameter> parameters = new List<Parameter>();

            foreach (int value in valuemap)
            {
                parameters.Add(new Parameter(value));
            }

            return parameters.ToArray();
        }
    }
}
