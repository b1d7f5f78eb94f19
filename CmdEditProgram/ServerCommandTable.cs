/*
 * Server-side counterpart of the command table. It maps members of TEnum to delegates that read
 * received commands into UnitData and delegates that build reply strings. Subclasses fill the
 * dictionaries in the SetTable hooks, which each lookup calls before reading.
 * GetServerSideCommandInfo checks the patterns' Sequence attributes, then bundles the processing
 * delegate, the format pattern and the reply delegate.
 */
using System;
using System.Collections.Generic;

namespace CmdEditProgram
{
    /// <summary>
    /// サーバー(製品)側で使用する、ポートから受信したCommand文字列を処理するメソッドの集合。
    /// ポートに送信するCommand文字列を出力するメソッドの集合。
    /// ポートから受信したCommand文字列値判定に使用するギャップ判定処理の集合。
    /// </summary>
    /// <typeparam name="TEnum">本テーブルの定義元となる、シーケンスEnum。</typeparam>
    class ServerCommandTable<TEnum>
    {
        /// <summary>
        /// UnitDataから設定・取得シーケンスに必要な値を取り出し、Command文字列に変換する、処理の集合。
        /// </summary>
        protected Dictionary<TEnum, Func<UnitData, int, string>> TableGetCommandFromUnitData1;

        /// <summary>
        /// ポート受信Command文字列から、設定・取得シーケンスに必要な値を取り出し、UnitDataに記録する、処理の集合。
        /// </summary>
        protected Dictionary<TEnum, Func<string, UnitData, ErrorCode>> TableGetUnitDataFromCommand1;

        /// <summary>
        /// ポートから受信したCommand文字列を書式および値判定を行うメソッドの集合。
        /// </summary>
        protected Dictionary<TEnum, Func<string, UnitData, string>> TableGetReceiveCommandFromUnitData1;


        /// <summary>
        /// ポートから受信したCommand文字列を書式判定に使用するRegular Expression。
        /// </summary>
        public virtual string CheckCommandFormat { get; protected set; }


        /// <summary>
        /// 指定されたシーケンスパターンに対応する処理を、渡す実体を返す。
        /// </summary>
        /// <param name="returnPattern">返答シーケンス。</param>
        /// <param name="setPattern">設定シーケンス。</param>
        /// <returns>該当する情報配列。</returns>
        public ServerSideCommandInfo GetServerSideCommandInfo(TEnum returnPattern, TEnum setPattern)
        {
            if (!(returnPattern is System.Enum))
            {
                return null;
            }

            if (!(setPattern is System.Enum))
            {
                return null;
            }

            var returnenum = (System.Enum)(object)returnPattern;
            var setenum = (System.Enum)(object)setPattern;

            // The return pattern must pass EqualAttribute against Sequence.ReturnCommand, and the
            // set pattern against Sequence.ProcessCommand; otherwise null is returned.
            if (returnenum.EqualAttribute(Sequence.ReturnCommand) == false)
            {
                return null;
            }

            if (setenum.EqualAttribute(Sequence.ProcessCommand) == false)
            {
                return null;
            }

            // The argument order differs from the client table: the processing delegate comes
            // first and the reply builder last.
            return new ServerSideCommandInfo(
                this.GetTableProcessForCommand(setPattern),
                this.CheckCommandFormat,
                this.GetTableGetReceiveCommandFromUnitData(returnPattern)
            );
        }

        public virtual Func<string, UnitData, ErrorCode> GetTableProcessForCommand(TEnum pattern)
        {
            // The override must assign TableGetUnitDataFromCommand1. The base hook leaves it null,
            // and TryGetValue on it would throw.
            SetTableProcessForCommand();

            Func<string, UnitData, ErrorCode> function;
            // An unknown pattern gives a null delegate, which is returned without error.
            this.TableGetUnitDataFromCommand1.TryGetValue(pattern, out function);

            return function;
        }

        public virtual Func<string, UnitData, string> GetTableGetReceiveCommandFromUnitData(TEnum pattern)
        {
            // The same rule applies to TableGetReceiveCommandFromUnitData1 and its hook.
            SetTableGetReceiveCommandFromUnitData();

            Func<string, UnitData, string> function;
            this.TableGetReceiveCommandFromUnitData1.TryGetValue(pattern, out function);

            return function;
        }

        protected virtual void SetTableGetReceiveCommandFromUnitData()
        { }

        protected virtual void SetTableProcessForCommand()
        { }
    }
}
