/*
 * Generic table that maps members of an enum TEnum to delegates. Some delegates build outgoing
 * command strings from UnitData, and others process received command strings. Subclasses fill the
 * dictionaries in the SetTable hooks, which the lookup methods call before every read.
 * GetClientAppSideCommandInfo checks that both patterns carry the expected Sequence attributes. It
 * then bundles the matching delegates, the format pattern and an optional index range into a
 * ClientAppSideCommandInfo; the Default variant finds its members by name instead.
 */
using System;
using System.Collections.Generic;

namespace CmdEditProgram
{
    /// <summary>
    /// クライアント(App)側で使用する、ポートから受信したCommand文字列を処理するメソッドの集合。
    /// ポートに送信するCommand文字列を出力するメソッドの集合。
    /// ポートから受信したCommand文字列値判定に使用するギャップ判定処理の集合。
    /// </summary>
    /// <typeparam name="TEnum">本テーブルの定義元となる、シーケンスEnum。</typeparam>
    class ClientCommandTable<TEnum>
    {
        /// <summary>
        /// UnitDataから設定・取得シーケンスに必要な値を取り出し、Command文字列に変換する、処理の集合。
        /// </summary>
        protected Dictionary<TEnum, Func<object, UnitData, string>> TableGetCommandFromUnitData;

        /// <summary>
        /// ポート受信Command文字列から、設定・取得シーケンスに必要な値を取り出し、UnitDataに記録する、処理の集合。
        /// </summary>
        protected Dictionary<TEnum, Func<string, object, ErrorCode>> TableGetUnitDataFromCommand;

        /// <summary>
        /// ポートから受信したCommand文字列を書式および値判定を行うメソッドの集合。
        /// </summary>
        protected Dictionary<TEnum, Func<string, UnitData, string>> TableGetReceiveCommandFromUnitData;

        /// <summary>
        /// ポートから受信したCommand文字列を書式判定に使用するRegular Expression。
        /// </summary>
        public virtual string CheckCommandFormat { get; protected set; }


        /// <summary>
        /// 指定されたシーケンスパターンに対応する処理を、渡す実体を返す。
        /// </summary>
        /// <param name="sendPattern">取得対象のシーケンス。</param>
        /// <param name="setPattern">あて先設定対象のシーケンス。</param>
        /// <param name="indexRange">設定値に対応する番号の値範囲。</param>
        /// <returns>該当する情報配列。</returns>
        public ClientAppSideCommandInfo GetClientAppSideCommandInfo(TEnum sendPattern, TEnum setPattern, ValueMap indexRange = null)
        {
            // Boxes TEnum to test whether it is an enum at all. A non-enum type argument yields
            // null rather than an exception.
            if (!(sendPattern is System.Enum))
            {
                return null;
            }

            if (!(setPattern is System.Enum))
            {
                return null;
            }

            var sendenum = (System.Enum)(object)sendPattern;
            var setenum = (System.Enum)(object)setPattern;

            // Returns null when EqualAttribute does not match the send pattern to
            // Sequence.SendCommand, so callers must handle null for a mismatched pattern.
            if (sendenum.EqualAttribute(Sequence.SendCommand) == false)
            {
                return null;
            }

            if (setenum.EqualAttribute(Sequence.ProcessCommand) == false)
            {
                return null;
            }
            // Either delegate may be null when the pattern has no entry in its table; the info
            // object is still built.
            return new ClientAppSideCommandInfo(
                  this.GetTableGetCommandFromUnitData(sendPattern),
                  this.CheckCommandFormat,
                  this.GetTableProcessForCommand(setPattern),
                       indexRange
                  );
        }

        public ClientAppSideCommandInfo GetClientAppSideCommandInfoDefault(ValueMap indexRange = null)
        {
            TEnum enumSendDefault = default(TEnum);
            TEnum enumProcessDefault = default(TEnum);

            // Enum.GetValues throws ArgumentException when TEnum is not an enum type.
            foreach (TEnum e in System.Enum.GetValues(typeof(TEnum)))
            {
                // Members are matched by name. If TEnum has no SEND_DEFAULT or PROCESS_DEFAULT
                // member, that pattern stays default(TEnum), the enum's zero value.
                if (System.Enum.GetName(typeof(TEnum), e) == "SEND_DEFAULT")
                {
                    enumSendDefault = e;
                }

                if (System.Enum.GetName(typeof(TEnum), e) == "PROCESS_DEFAULT")
                {
                    enumProcessDefault = e;
                }
            }

            return new ClientAppSideCommandInfo(
                  this.GetTableGetCommandFromUnitData(enumSendDefault),
                  this.CheckCommandFormat,
                  this.GetTableProcessForCommand(enumProcessDefault),
                indexRange
                  );
        }

        public virtual Func<object, UnitData, string> GetTableGetCommandFromUnitData(TEnum pattern)
        {
            // The hook runs on every lookup. The override must assign TableGetCommandFromUnitData,
            // because the base hook leaves it null and TryGetValue on a null dictionary throws.
            this.SetTableGetCommandFromUnitData();

            Func<object, UnitData, string> function;
            // A missing key leaves function null, and that null is returned as is.
            this.TableGetCommandFromUnitData.TryGetValue(pattern, out function);

            return function;
        }

        public virtual Func<string, object, ErrorCode> GetTableProcessForCommand(TEnum pattern)
        {
            // The same rule applies to TableGetUnitDataFromCommand: the override of
            // SetTableProcessForCommand has to assign it.
            SetTableProcessForCommand();

            Func<string, object, ErrorCode> function;
            this.TableGetUnitDataFromCommand.TryGetValue(pattern, out function);

            return function;
        }

        /// <summary>
        /// Override point for filling TableGetCommandFromUnitData; the base does nothing.
        /// </summary>
        protected virtual void SetTableGetCommandFromUnitData()
        { }

        protected virtual void SetTableProcessForCommand()
        { }
    }
}
