/*
 * Turns an int into its binary digits as an int array, most significant bit first and without
 * leading zeros.
 */
using System;

namespace CmdEditProgram
{
    /// <summary>
    /// int32に対して拡張メソッドを提供する。
    /// </summary>
    static class IntExtension
    {
        /// <summary>
        /// int32を32bit配列に変換する。
        /// 例：192 → int32.ChangeBitArray(192) → [1, 1, 0, 0, 0, 0, 0, 0]
        /// </summary>
        /// <param name="number">変換対象のint32。</param>
        /// <returns>変換後の配列。</returns>
        public static int[] ChangeBitArray(this int number)
        {
            // Base 2 gives "101" for 5 and "0" for 0. Negative numbers give the 32-digit two's
            // complement form, so -1 yields 32 ones.
            string binaryStr = Convert.ToString(number, 2);

            // bitの数だけbit配列に格納
            int[] bits = new int[binaryStr.Length];
            for (int i = 0; i <= binaryStr.Length - 1; i++)
            {
                // Each single character is parsed straight into its result slot, so "101" becomes
                // [1, 0, 1].
                if (int.TryParse(binaryStr.Substring(i, 1), out bits[i]) == false)
                {
                    return null;
                }
            }
            return bits;
        }
    }
}
