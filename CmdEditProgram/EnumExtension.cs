/*
 * Extension that returns every custom attribute of type TAttribute declared on one enum member's
 * field.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CmdEditProgram
{
    /// <summary>
    /// 列挙型拡張クラス
    /// </summary>
    internal static class EnumExtension
    {
        /// <summary>
        /// 列挙型要素属性情報取得
        /// </summary>
        /// <typeparam name="TAttribute">属性型</typeparam>
        /// <param name="value">列挙型要素</param>
        /// <returns>属性情報</returns>
        public static IEnumerable<TAttribute> GetAttribute<TAttribute>(this Enum value)
        {
            // The field is looked up by the member's ToString name, and attributes of other types
            // are filtered out.
            return value.GetType().GetField(value.ToString()).GetCustomAttributes(false).OfType<TAttribute>();
        }
    }
}
