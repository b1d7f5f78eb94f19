/*
 * Removes a range from a list and returns the removed items as an array.
 */
using System.Collections.Generic;
using System.Linq;

namespace GeneralPurpose
{
    class ListExtension
    {

        /// <summary>
        /// start + index must not exceed Count: Skip and Take clamp quietly, but RemoveRange then
        /// throws ArgumentException.
        /// </summary>
        public static T[] CutOut<T>(ref List<T> target, int start, int index)
        {
            //切り取り対象を配列に保存する
            var result = target.Skip(start).Take(index).ToArray();

            //切り取り対象開始位置から、指定要等数だけ削除する
            target.RemoveRange(start, index);

            return result;
        }


    }
}
