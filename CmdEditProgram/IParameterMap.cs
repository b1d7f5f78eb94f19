namespace CmdEditProgram
{
    internal interface IParameterMap<T>
    {
        /// <summary>
        /// マップ
        /// </summary>
        T[] Map { get; }

        /// <summary>
        /// 初期値
        /// </summary>
        T InitialValue { get; set; }

        /// <summary>
        /// 存在するか
        /// </summary>
        /// <param name="value">値</param>
        /// <returns></returns>
        bool IsExist(T value);
    }
}
