/*
 * Turns an ErrorCode into the device's reply text: "@ERR," followed by the code's integer value.
 */
using System;

namespace CmdEditProgram
{
    /// <summary>
    /// ErrorCode型の拡張メソッド
    /// </summary>
    static class ErrorCodeExtension
    {
        /// <summary>
        /// コマンド型へ変換する
        /// </summary>
        /// <param name="errorCode">エラーコード</param>
        /// <returns>コマンド型の文字列</returns>
        public static string ErrorCommand(this ErrorCode errorCode)
        {
            // Values below NORMAL or above 6 give an empty string; for example, value 3 gives
            // "@ERR,3".
            if (errorCode < ErrorCode.NORMAL || 6 < (int)errorCode)
                return string.Empty;

            var code = String.Format("@ERR,{0}", (int)errorCode);
            return code;
        }
    }
}
