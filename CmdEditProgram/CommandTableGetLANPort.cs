/*
 * Builds the LAN port query (@GLP) and writes the port numbers in the reply into the LAN operation
 * entries. Two parsers are registered. PROCESS_DEFAULT expects one field per LAN port in the
 * product's PortSpec. PROCESS_OPTION_BOARD expects that count minus OptionBoad when the product
 * implements IOptionBoard. Both walk the fields in order, write field i to UnitLANOperation[i],
 * and stop at the first field that does not parse or is out of range.
 */
using System;
using System.Collections.Generic;

namespace CmdEditProgram
{

    /// <summary>
    /// LANポートを取得するコマンドクラスです。
    /// </summary>
    class CommandTableGetLANPort : ClientCommandTable<PatternGetLANPort>
    {

        #region テーブル取得

        /// <summary>
        /// パターンに沿ったクエリ作成のテーブルをセットするメソッドです。
        /// </summary>
        protected override void SetTableGetCommandFromUnitData()
        {
            this.TableGetCommandFromUnitData = new Dictionary<PatternGetLANPort, Func<Object, UnitData, string>>();
            Func<Object, UnitData, string> f = GetSendCommandFromUnitData;
            this.TableGetCommandFromUnitData.Add(PatternGetLANPort.SEND_DEFAULT, f);
        }

        /// <summary>
        /// パターンに沿ったクエリ解釈のテーブルをセットするメソッドです。
        /// </summary>
        protected override void SetTableProcessForCommand()
        {
            // クエリ解釈テーブルを初期化する。
            this.TableGetUnitDataFromCommand = new Dictionary<PatternGetLANPort, Func<string, Object, ErrorCode>>();
            Func<string, Object, ErrorCode> f1 = GetUnitDataFromCommand;
            // Two patterns map to two parsers here. Which one runs depends on the pattern the
            // caller looks up.
            Func<string, Object, ErrorCode> f2 = GetUnitDataFromCommandOptionBoard;
            this.TableGetUnitDataFromCommand.Add(PatternGetLANPort.PROCESS_DEFAULT, f1);
            this.TableGetUnitDataFromCommand.Add(PatternGetLANPort.PROCESS_OPTION_BOARD, f2);
        }

        #endregion

        #region 処理メソッド

        /// <summary>
        /// LANポートを取得するコマンドクエリです。
        /// </summary>
        /// <returns>"@GLP,変更した本体内容LF"</returns>
        public string GetSendCommandFromUnitData(Object parameter, UnitData unitData)
        {
            if(unitData == null)
            {
                throw new ArgumentNullException();
            }

            // The text is fixed, and unitData is only null-checked above.
            return "@GLP";
        }


        /// <summary>
        /// LANポート取得コマンドを処理するメソッドです。
        /// </summary>
        /// <param name="message">コマンドメッセージです。</param>
        /// <param name="data">このコマンドクラスでは、使用しない。</param>
        /// <returns>エラーコード</returns>
        public ErrorCode GetUnitDataFromCommand(string message, Object data)
        {
            // nullチェック
            if (data == null)
            {
                return ErrorCode.UNDIFINED_ERROR;
            }

            // 期待する引数クラスではなかったら、エラー。
            if (!(data is UnitData))
            {
                return ErrorCode.UNDIFINED_ERROR;
            }

            UnitData unitData = (UnitData)data;
            string[] overMessage = new string[128];
            int param = GeneralPurpose.StringFormat.mGetParamString(message, ref overMessage, true);

            // The reply must list exactly one port per LAN port declared in PortSpec. For example,
            // NumberOfPortLAN 2 needs a reply with two fields.
            int portNum = unitData.UnitProduct.UnitSpecifications.PortSpec.NumberOfPortLAN;
            if (param != portNum)
            {
                return ErrorCode.PARAMETER_ERROR;
            }

            // Entries are updated as the loop goes, so a failure at field i leaves fields 0 to i-1
            // already stored.
            for (int i = 0; i <= param - 1; i++)
            {
                LANOperation lanOperation = unitData.UnitLANOperation[i];

                int port;
                bool IsConvertInt = int.TryParse(overMessage[i], out port);
                if (!IsConvertInt)
                {
                    return ErrorCode.PARAMETER_ERROR;
                 }
                
                // ボード本体の設定値範囲内であるかチェックします。
                if (!lanOperation.Port.CanSetValue(port))
                {
                    // The range check happens before the write, so the failing entry itself keeps
                    // its old port.
                    return ErrorCode.PARAMETER_ERROR;
                }
                // データを編集する。
                lanOperation.Port.TrySetValue(Convert.ToInt32(overMessage[i]));
            }

            return ErrorCode.NORMAL;
        }

        /// <summary>
        /// LANポート(オプションボード装着時)取得コマンドを処理するメソッドです。
        /// </summary>
        /// <param name="message">コマンドメッセージです。</param>
        /// <param name="data">このコマンドクラスでは、使用しない。</param>
        /// <returns>エラーコード</returns>
        public ErrorCode GetUnitDataFromCommandOptionBoard(string message, Object data)
        {
            // nullチェック
            if (data == null)
            {
                return ErrorCode.UNDIFINED_ERROR;
            }

            // 期待する引数クラスではなかったら、エラー。
            if (!(data is UnitData))
            {
                return ErrorCode.UNDIFINED_ERROR;
            }

            UnitData unitData = (UnitData)data;
            string[] overMessage = new string[128];
            int param = GeneralPurpose.StringFormat.mGetParamString(message, ref overMessage, true);

            // オプションボードが装着されていた場合は差し引かれる
            int optionBoard = 0;
            // A product that does not implement IOptionBoard subtracts nothing, so this parser
            // then expects the same count as the default one.
            if (unitData.UnitProduct is IOptionBoard)
            {
                optionBoard = ((IOptionBoard)unitData.UnitProduct).OptionBoad;
            }

            // For example, NumberOfPortLAN 3 with OptionBoad 1 expects two fields, and only
            // UnitLANOperation[0] and [1] are written.
            int portNum = unitData.UnitProduct.UnitSpecifications.PortSpec.NumberOfPortLAN - optionBoard;
            if (param != portNum)
            {
                return ErrorCode.PARAMETER_ERROR;
            }

            // As in the default parser, earlier entries keep their new values if a later field
            // fails.
            for (int i = 0; i <= param - 1; i++)
            {
                LANOperation lanOperation = unitData.UnitLANOperation[i];

                int port;
                bool IsConvertInt = int.TryParse(overMessage[i], out port);
                if (!IsConvertInt)
                {
                    return ErrorCode.PARAMETER_ERROR;
                }

                // ボード本体の設定値範囲内であるかチェックします。
                if (!lanOperation.Port.CanSetValue(port))
                {
                    return ErrorCode.PARAMETER_ERROR;
                }
                // データを編集する。
                lanOperation.Port.TrySetValue(Convert.ToInt32(overMessage[i]));
            }

            return ErrorCode.NORMAL;
        }

        #endregion

        /// <summary>
        /// 応答処理コマンド
        /// </summary>
        public override string CheckCommandFormat { get; protected set; } = "@GLP";
    }
}
