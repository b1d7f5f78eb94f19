/*
 * Converts the typed ASCII mask text into a hex string when the ASCII box loses focus, using an
 * AsciiFormat built with a single quote, and writes the result into the paired hex box.
 */
using System;
using System.Windows.Forms;

namespace CmdEditProgram
{
    public class MaskDataTextBox : ReplyCommandDataTextBox
    {

        /// <summary>
        /// ASCII変換ルールクラス
        /// </summary>
        private AsciiFormat AsciiFormat { get; set; } = new AsciiFormat("'");

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="number"></param>
        /// <param name="asciiTextBox"></param>
        /// <param name="hexTextBox"></param>
        /// <param name="command"></param>
        public MaskDataTextBox(int number, TextBox asciiTextBox, TextBox hexTextBox, SettingItems command) : 
            base(number, asciiTextBox, hexTextBox, command)
        {
            // 初期化
            this.Number = number;
            this.AsciiTextBox = asciiTextBox;
            this.HexTextBox = hexTextBox;
            this.Command = command;
            // The controller is built from the two text boxes assigned just above.
            this.Controller = new CommandDataDisplayController(this.AsciiTextBox, this.HexTextBox);


            // EventHandler登録
            this.SetEventhandler();
        }



        /// <summary>
        /// フォーカスを失ったとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void AsciiLostFocus(object sender, EventArgs e)
        {
            // 切り替え可能TextBoxでなければ何もしない
            if (!(sender is TextBox))
            {
                // Only TextBox senders are handled.
                return;
            }

            // 送信されてきたTextBoxを取得
            TextBox asciiTextBox = (TextBox)sender;

            // ASCII情報が無いなら何もしない
            if (asciiTextBox.Text == "")
            {
                // Clearing the ASCII box leaves the hex box unchanged.
                return;
            }

            // ASCII情報からHex文字列へ変換
            string hexString = this.AsciiFormat.GetHexString(asciiTextBox.Text);

            // An empty result means the conversion failed, and the hex box keeps its old text.
            if (hexString.Length <= 0) // エラー
            {
                return;
            }

            // Hex情報に変換された結果を反映
            this.HexTextBox.Text = hexString;
            // Moves the caret to the end of the new hex text.
            this.HexTextBox.SelectionStart = this.HexTextBox.Text.Length;
        }
    }
}
