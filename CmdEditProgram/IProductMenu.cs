namespace CmdEditProgram
{
    internal interface IProductMenu<TEnum>
    {
        /// <summary>
        /// 使用可能コマンド
        /// </summary>
        /// <param name="menu"></param>
        /// <returns></returns>
        bool CanUsedMenu(TEnum menu);
    }
}
