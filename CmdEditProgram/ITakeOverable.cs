namespace CmdEditProgram
{
    internal interface ITakeOverable<T>
    {
        /// <summary>
        /// 引き継ぐ
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        bool TakeOver(T source);

        /// <summary>
        /// クローン
        /// </summary>
        /// <returns></returns>
        T Clone();
    }
}
