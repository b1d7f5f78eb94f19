/*
 * Extension that cuts a string into consecutive pieces of a fixed length, keeping a shorter final
 * piece.
 */
using System.Collections.Generic;

namespace CmdEditProgram
{
    /// <summary>
    /// 文字列整形拡張クラス
    /// </summary>
    internal static class StringExtension
    {
        /// <summary>
        /// 文字列を指定した数値単位で分割
        /// </summary>
        /// <param name="target">対象</param>
        /// <param name="length">分割数</param>
        /// <returns>分割後文字列</returns>
        public static List<string> SplitString(this string target, int length)
        {
            List<string> cutComData = new List<string>();
            string tmpStr = string.Empty;
            int tmpLength = 0;

            for (int j = 0; j <= target.Length - 1; j++)
            {
                tmpStr += target.Substring(j, 1);
                tmpLength += 1;
                // With a length of 0 or less the counter never matches, so the whole string
                // becomes one piece.
                if (tmpLength == length)
                {
                    cutComData.Add(tmpStr);
                    tmpStr = string.Empty;
                    tmpLength = 0;
                }
            }

            // A leftover shorter than the length becomes the last piece: "ABCDEFG" with 3 gives
            // "ABC", "DEF", "G". An empty string gives an empty list.
            if (tmpLength > 0)
            {
                cutComData.Add(tmpStr);
            }

            return cutComData;
        }

    }
}
