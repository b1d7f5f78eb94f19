/*
 * Adds an attribute that tags enum fields with a Sequence value, and a check that compares a
 * value's tags. Two StringMap extensions test a string against a length range and a set of banned
 * entries; one of them also assigns the string.
 */
using System;

namespace CmdEditProgram
{
    #region 属性
    /// <summary>
    /// 列挙型の順番
    /// 列挙型の値が順番に並んでいることが条件
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class SequenceOfAttribute : Attribute
    {
        public Sequence Sequence { get; private set; }

        public SequenceOfAttribute(Sequence sequence)
        {
            this.Sequence = sequence;
        }

    }
    #endregion


    #region 拡張メソッド
    internal static class SequenceExtension
    {
        /// <summary>
        /// Returns false if any SequenceOfAttribute on the value carries a different Sequence. A
        /// value with no such attribute passes the loop and gets true, provided GetAttribute yields
        /// an empty collection for it.
        /// </summary>
        public static bool EqualAttribute(this Enum value, Sequence sequence)
        {
            var attributes = value.GetAttribute<SequenceOfAttribute>();
            foreach (SequenceOfAttribute att in attributes)
            {
                // 属性値が一つでも違えばfalse
                if (att.Sequence != sequence)
                {
                    return false;
                }
            }
            return true;
        }

    }

    internal static class CharMapExtension {
        //---------------------------------------------------------
        // 第１引数に、第２引数の値をセットする
        // 第１引数は通常のstring型
        // 第２引数はstring型を含むclass型
        // class型の場合はDLLの中で管理する文字列の制約を考慮する
        // StringMap型がnullなら、その後の文字列の制約はなしとする
        //---------------------------------------------------------
        // parameters のコピー先
        //
        // @parameters ターゲット
        // ここでは制約を適用させる文字列を想定している
        //
        // @value 値
        // ここでは制約を確認する文字列を想定している
        //
        // @return セットされたか？
        // @return  true    セットしたとき
        // @return  false   セットしていないとき
        //---------------------------------------------------------
        public static bool TrySetValue(this StringMap CharMap, ref string target, string value) {
            // Checks go in a fixed order. A null value is refused. A null map accepts any value;
            // this works on a null receiver because it is an extension method. Length must lie
            // within MinLength..MaxLength inclusive. A null or empty DontUseMap skips the content
            // check; otherwise any DontUseMap entry found in the value refuses it. Example:
            // MaxLength 8 refuses a 9-character value before DontUseMap is looked at. target is
            // assigned only on success, so on false it keeps its old content.
            if (value == null) {
                return false;
            }
            var length = value.Length;
            StringMap map = CharMap;
            if (map == null) {
                target = value;
                return true;
            }
            if (length < map.MinLength || map.MaxLength < length) {
                return false;
            }
            if (map.DontUseMap == null) {
                target = value;
                return true;
            }
            if (map.DontUseMap.Length <= 0) {
                target = value;
                return true;
            }
            foreach (var c in map.DontUseMap) {
                if (0 <= value.IndexOf(c)) {
                    return false;
                }
            }
            target = value;
            return true;

        }
        /// <summary>
        /// Same checks in the same order as TrySetValue, without assigning, so testing first and
        /// setting later gives the same answer for the same map and value.
        /// </summary>
        public static bool CanSetValue(this StringMap CharMap, string value) {
            if (value == null) {
                return false;
            }
            var length = value.Length;
            StringMap map = CharMap;
            if (map == null) {
                return true;
            }
            if (length < map.MinLength || map.MaxLength < length) {
                return false;
            }
            if (map.DontUseMap == null) {
                return true;
            }
            if (map.DontUseMap.Length <= 0) {
                return true;
            }
            foreach (var c in map.DontUseMap) {
                if (0 <= value.IndexOf(c)) {
                    return false;
                }
            }
            return true;
        }
    }
    #endregion

}
