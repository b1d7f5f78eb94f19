/*
 * Bundles one server command's match text with its two handlers. One handler applies an incoming
 * command to UnitData and returns an ErrorCode; the other builds the reply string from the request
 * and UnitData. All three are set in the constructor and have private setters.
 */
using System;

namespace CmdEditProgram
{
    internal class ServerSideCommandInfo
    {
        /// <summary>
        /// 送信された文字列と比較するコマンド文字
        /// </summary>
        public string CompareCommandFormat { get; private set; }
        /// <summary>
        /// 引数をメインデータに代入するメソッド
        /// </summary>
        public Func<string, UnitData, ErrorCode> UpdateUnitDataFromSendCommand1 { get; private set; }

        /// <summary>
        /// メインデータからの情報からクライアント側に返信する文字列を作成するメソッド
        /// </summary>
        public Func<string, UnitData, string> ToReceiveCommandFromMenuData { get; private set; }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="toMenuDataFromSendCommand"></param>
        /// <param name="compareCommandFormat"></param>
        /// <param name="toReceiveFromMenuData"></param>
        public ServerSideCommandInfo(Func<string, UnitData, ErrorCode> toMenuDataFromSendCommand, string compareCommandFormat, Func<string, UnitData, string> toReceiveFromMenuData)
        {
            // The constructor takes the update handler first, the match text second and the reply
            // builder third, which differs from the order of the properties.
            UpdateUnitDataFromSendCommand1 = toMenuDataFromSendCommand;
            ToReceiveCommandFromMenuData = toReceiveFromMenuData;
            CompareCommandFormat = compareCommandFormat;
        }
    }
}
