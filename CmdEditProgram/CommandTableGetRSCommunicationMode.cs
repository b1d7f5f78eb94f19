/*
 * Builds the RS port mode query (@GCF) and stores each reply field as the mode of the matching RS
 * communication entry, with field i going to UnitRSCommunication[i]. The PROCESS_DEFAULT parser
 * stops once the fields outnumber the RS entries, while PROCESS_DONT_SPECIFY_NUMBER goes through
 * every field. Both pass each value to IfCanTrySetValue without their own range check. Only a
 * non-integer field returns PARAMETER_ERROR.
 */
using System;
using System.Collections.Generic;

namespace CmdEditProgram
{

    /// <summary>
    /// RSポートのモードを取得するコマンドクラスです。
    /// </summary>
    class CommandTableGetRSCommunicationMode : ClientCommandTable<PatternGetRSCommunicationMode>
    {

        #region テーブル取得

        /// <summary>
        /// パターンに沿ったクエリ作成のテーブルをセットするメソッドです。
        /// </summary>
        protected override void SetTableGetCommandFromUnitData()
        {
            this.TableGetCommandFromUnitData = new Dictionary<PatternGetRSCommunicationMode, Func<Object, UnitData, string>>();
            Func<Object, UnitData, string> f = GetSendCommandFromUnitData;
            this.TableGetCommandFromUnitData.Add(PatternGetRSCommunicationMode.SEND_DEFAULT, f);
        }

        /// <summary>
        /// パターンに沿ったクエリ解釈のテーブルをセットするメソッドです。
        /// </summary>
        protected override void SetTableProcessForCommand()
        {
            // クエリ解釈テーブルを初期化する。
            this.TableGetUnitDataFromCommand = new Dictionary<PatternGetRSCommunicationMode, Func<string, Object, ErrorCode>>();
            Func<string, Object, ErrorCode> f1 = GetUnitDataFromCommand;
            Func<string, Object, ErrorCode> f2 = GetUnitDataFromCommandDontSpecifyNumber;
            this.TableGetUnitDataFromCommand.Add(PatternGetRSCommunicationMode.PROCESS_DEFAULT, f1);
            this.TableGetUnitDataFromCommand.Add(PatternGetRSCommunicationMode.PROCESS_DONT_SPECIFY_NUMBER, f2);
        }

        #endregion

        #region 処理メソッド
        /// <summary>
        /// RSポートモードを取得するコマンドクエリです。
        /// </summary>
        /// <returns>"@GCF,変更した本体内容LF"</returns>
        public string GetSendCommandFromUnitData(Object parameter, UnitData unitData)
        {
            if (unitData == null)
            {
                throw new ArgumentNullException();
            }
            // Returns the fixed query text. unitData is used only for the null check above.
            return "@GCF";
        }


        /// <summary>
        /// RSポートモード取得コマンドを処理するメソッドです。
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
            // The field count is not compared with an expected number. It only decides how many
            // entries the loop visits.
            int param = GeneralPurpose.StringFormat.mGetParamString(message, ref overMessage, true);

            int portNum = unitData.UnitProduct.UnitSpecifications.PortSpec.NumberOfPortLAN;
            RSCommunication[] rsPortList = unitData.UnitRSCommunication;
            // With zero fields the loop body never runs, nothing changes, and NORMAL is returned.
            for (int i = 0; i <= param - 1; i++)
            {
                
                // 万が一応答が複数あっても、最大確保ポート数と一緒だし、供給も足りるし、危なくない。
                if (rsPortList.Length - 1 < i)
                {
                    // Fields beyond the last RS entry are ignored. For example, five fields with
                    // three entries update entries 0 to 2 and still return NORMAL.
                    break;
                }

                int port;
                bool IsConvertInt = int.TryParse(overMessage[i], out port);
                if (!IsConvertInt)
                {
                    // Entries before the failing field already hold their new modes when this
                    // error is returned.
                    return ErrorCode.PARAMETER_ERROR;
                }

                // No error comes from this call. The value goes to IfCanTrySetValue and the loop
                // goes on to the next field.
                unitData.UnitRSCommunication[i].Mode.IfCanTrySetValue(port);
            }

            return ErrorCode.NORMAL;
        }

        /// <summary>
        /// RSポートモード(ポート番号の表記がない)取得コマンドを処理するメソッドです。
        /// </summary>
        /// <param name="message">コマンドメッセージです。</param>
        /// <param name="data">このコマンドクラスでは、使用しない。</param>
        /// <returns>エラーコード</returns>
        public ErrorCode GetUnitDataFromCommandDontSpecifyNumber(string message, Object data)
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
            // This parser uses the field count only as the loop bound. It does not compare the
            // count with the length of UnitRSCommunication.
            int param = GeneralPurpose.StringFormat.mGetParamString(message, ref overMessage, true);

            int portNum = unitData.UnitProduct.UnitSpecifications.PortSpec.NumberOfPortLAN;
            for (int i = 0; i <= param - 1; i++)
            {
                int port;
                bool IsConvertInt = int.TryParse(overMessage[i], out port);
                if (!IsConvertInt)
                {
                    // As in the default parser, a non-integer field ends processing, and modes
                    // written for earlier fields stay in place.
                    return ErrorCode.PARAMETER_ERROR;
                }

                unitData.UnitRSCommunication[i].Mode.IfCanTrySetValue(port);
            }

            return ErrorCode.NORMAL;
        }

        #endregion

        /// <summary>
        /// 応答処理コマンド
        /// </summary>
        public override string CheckCommandFormat { get; protected set; } = "@GCF";
    }
}
