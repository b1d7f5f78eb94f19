/*
 * Holds limits for a string value: minimum and maximum length, an initial value and a set of
 * forbidden characters.
 */
namespace CmdEditProgram {

    //文字列の情報
    public class StringMap {

        //使用できない文字
        public char[] DontUseMap { get; private set; }

        //文字列オブジェクトの最小の長さ。
        public int MinLength { get; private set; }

        //文字列オブジェクトの最大の長さ
        public int MaxLength { get; private set; }
        //初期値
        public string InitialValue { get; private set; } = string.Empty;


        //コンストラクター

        public StringMap(int minLength, int maxLength, string initialValue) {

            // Only this constructor sets InitialValue; the others leave it as the empty string.
            this.InitialValue = initialValue;
            this.MinLength = minLength;
            this.MaxLength = maxLength;

        }

        public StringMap(char[] dontUsedCharMap, int minLength, int maxLength) {

            // Only this constructor sets DontUseMap; IsExist needs it, because foreach over a null
            // array throws NullReferenceException.
            this.DontUseMap = dontUsedCharMap;
            this.MinLength = minLength;
            this.MaxLength = maxLength;

        }

        /// <summary>
        /// No check ties minLength to maxLength in any constructor.
        /// </summary>
        public StringMap(int minLength, int maxLength) {
            this.MinLength = minLength;
            this.MaxLength = maxLength;

        }

        //使用できない文字に含まれているか
        public bool IsExist(char text) {

            // Linear scan: with DontUseMap = { ',', ';' } a ';' returns true, and a character not
            // listed returns false.
            foreach (var c in this.DontUseMap) {
                if (text.Equals(c)) {
                    return true;
                }
            }
            return false;
        }

    }
}
