namespace CmdEditProgram
{
    #region 拡張メソッド
    /// <summary>
    /// 引継ぎ・複製ができる（null でない）場合にだけ行う
    /// 機種によって持たない設定項目（SCI、タリー出力、CEC制御など）は null になっている
    /// </summary>
    internal static class TakeOverableExtension
    {
        /// <summary>
        /// 引継ぎ先と引継ぎ元が揃っていれば引き継ぐ
        /// </summary>
        /// <returns>引き継いだ場合は TakeOver の結果、引き継げない場合は false</returns>
        public static bool IfCanTakeOver<T>(this T target, T source) where T : class, ITakeOverable<T>
        {
            if (target == null || source == null)
            {
                return false;
            }
            return target.TakeOver(source);
        }

        /// <summary>
        /// null でなければ複製する
        /// </summary>
        public static T IfCanClone<T>(this T target) where T : class, ITakeOverable<T>
        {
            return target?.Clone();
        }
    }
    #endregion
}
