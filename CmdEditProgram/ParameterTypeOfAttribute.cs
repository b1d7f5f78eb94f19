/*
 * Attribute that may be placed only on fields, such as enum members, to tag them with a
 * ParameterType value. The value is fixed in the constructor and exposed read-only through
 * ParameterType.
 */
using System;

namespace CmdEditProgram
{
    /// <summary>
    /// Enumの要素にパラメータの種類を付与する属性。
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class ParameterTypeOfAttribute : Attribute
    {
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="parameterType">パラメータの種類。</param>
        public ParameterTypeOfAttribute(ParameterType parameterType)
        {
            this.ParameterType = parameterType;
        }

        /// <summary>
        /// パラメータの種類。
        /// </summary>
        public ParameterType ParameterType { get; private set; }
    }
}
