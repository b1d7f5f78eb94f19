/*
 * A value with an optional display name. Value and Name are set only by the constructors, the
 * one-argument form uses an empty name, and Clone returns a new Parameter with the same pair.
 */
namespace CmdEditProgram {

    //パラメータの情報
    public class Parameter {
        //機能の名前
        public string Name { get; private set; }

        //値
        public int Value { get; private set; }

        public Parameter(int value, string name) {
            this.Value = value;
            this.Name = name;
        }

        public Parameter(int value) {
            this.Name = string.Empty;
            this.Value = value;
        }

        public Parameter Clone() {
            return new Parameter(this.Value, this.Name);
        }

    }
}
