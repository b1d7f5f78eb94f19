/*
 * Pairs a value of any type with a name that only the constructors set; the one-argument form
 * leaves the name empty.
 */
namespace CmdEditProgram.機器データ.機種メニュー.上限_下限_初期値.パラメーター
{
    /// <summary>
    /// ジェネリック型のパラメータ
    /// </summary>
    internal class Parameters<T>
    {
        public string Name { get; private set; }

        public T Value { get; private set; }

        public Parameters(T value, string name)
        {
            Value = value;

            Name = name;
        }

        public Parameters(T value)
        {
            Name = string.Empty;

            Value = value;
        }
    }
}
