namespace CmdEditProgram
{
    internal interface ISettingItems<T>
    {
        /// <summary>
        /// 設定可能な値か
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        bool CanSetValue(T value);

        /// <summary>
        /// 設定可能な値の場合、状態を変更する
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        bool TrySetValue(T value);
    }
}
