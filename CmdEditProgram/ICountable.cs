namespace CmdEditProgram
{
    /// <summary>
    /// カウントして何かする場合はこのインターフェースを介して行う
    /// </summary>
    public interface ICountable
    {
        /// <summary>
        /// カウントして制御している
        /// </summary>
        int Count { get; set; }
    }
}
