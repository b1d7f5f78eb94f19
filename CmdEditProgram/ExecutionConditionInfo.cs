/*
 * Serves as a value key for a command-link condition. Two instances are equal when both the link
 * type and the parameter string match, and the hash code combines those same two fields, so the
 * type works as a dictionary or set key. A null parameter is stored as an empty string.
 */
using System;

namespace CmdEditProgram
{
    /// <summary>
    /// コマンドリンクの実行条件情報
    /// 条件の種別とパラメータ文字列が一致すれば同じ条件とみなす（機種変更時の引継ぎのキーになる）
    /// </summary>
    internal class ExecutionConditionInfo : IEquatable<ExecutionConditionInfo>
    {
        /// <summary>実行条件の種別</summary>
        public LinkType LinkType { get; private set; }

        /// <summary>実行条件のパラメータ（コマンド名、出力-入力番号など）</summary>
        public string ParameterString { get; private set; }

        public ExecutionConditionInfo(LinkType linkType) : this(linkType, string.Empty)
        {
        }

        public ExecutionConditionInfo(LinkType linkType, string parameterString)
        {
            this.LinkType = linkType;
            // Storing null as empty means Equals compares plain strings, and GetHashCode can call
            // ParameterString.GetHashCode without a null check.
            this.ParameterString = parameterString ?? string.Empty;
        }

        public bool Equals(ExecutionConditionInfo other)
        {
            return other != null && this.LinkType == other.LinkType && this.ParameterString == other.ParameterString;
        }

        public override bool Equals(object obj)
        {
            return this.Equals(obj as ExecutionConditionInfo);
        }

        public override int GetHashCode()
        {
            // The hash XORs the same two fields that Equals compares, so equal objects always
            // produce equal hashes.
            return this.LinkType.GetHashCode() ^ this.ParameterString.GetHashCode();
        }

        public override string ToString()
        {
            // For example, LinkType.Video with "2,3" prints as "Video:2,3".
            return this.LinkType.ToString() + ":" + this.ParameterString;
        }
    }
}
