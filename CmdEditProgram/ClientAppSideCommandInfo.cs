/*
 * Bundles the format definition of one client-side command: a delegate that builds the outgoing
 * command string from menu data and a UnitData, the text used to recognise that command, a
 * delegate that writes a received reply back into a UnitData and returns an ErrorCode, and the
 * ValueMap range of settable indexes. All four are set once by the constructor and have private
 * setters, so an instance does not change after construction.
 */
using System;

namespace CmdEditProgram
{
    class ClientAppSideCommandInfo
    {
        /// <summary>
        /// メニューに表示している情報から通信用コマンド作成用のデリゲートを保持するプロパティ
        /// </summary>
        public Func<object, UnitData, string> ToSendCommandFromMenuData { get; private set; }

        /// <summary>
        /// 特定のコマンドを判定するための文字情報
        /// </summary>
        public string CompareCommandFormat { get; private set; }

        /// <summary>
        /// 受信情報をデータに反映するためのデリゲートを保持するプロパティ
        /// </summary>
        public Func<string, UnitData, ErrorCode> ToMenuDataFromReceiveCommand { get; private set; }
        
        /// <summary>
        /// 設定範囲情報
        /// </summary>
        public ValueMap IndexRange { get; private set; }

        /// <param name="toSendCommandFromMenuData">メニューに表示している情報から通信用コマンド作成用のデリゲート</param>
        /// <param name="compareCommandFormat">特定のコマンドを判定するための文字情報</param>
        /// <param name="toMenuDataFromReceiveCommand">受信情報をデータに反映するためのデリゲート</param>
        /// <param name="indexRange">設定範囲情報</param>
        /// <remarks>
        /// 特定のコマンドのフォーマット定義情報を集めた
        /// </remarks>
        public ClientAppSideCommandInfo(Func<object, UnitData, string> toSendCommandFromMenuData,
                                        string compareCommandFormat,
                                        Func<string, UnitData, ErrorCode> toMenuDataFromReceiveCommand,
                                        ValueMap indexRange)
        {
            // Arguments are stored exactly as given with no null check, so a null delegate only
            // surfaces when something invokes it.
            this.ToSendCommandFromMenuData = toSendCommandFromMenuData;
            this.CompareCommandFormat = compareCommandFormat;
            this.ToMenuDataFromReceiveCommand = toMenuDataFromReceiveCommand;
            this.IndexRange = indexRange;
        }
    }
}
