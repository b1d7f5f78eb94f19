/*
 * Builds the LAN function query for one port and parses the reply, either into that port's LAN
 * operation settings or into a standalone value object. The query appends the port number passed
 * as parameter to @GLF. The instance parser and the static ConvertLANFunctionValueObject read the
 * same field layout: a 1-based port number and a mode, then, only when the mode is 1, four address
 * fields, a PjLink value, and either a TCP value (when PjLink is 0) or an optional password. The
 * instance parser checks each value with CanSetValue before writing and reports problems as error
 * codes. The static converter does no range checks and throws ArgumentException instead.
 */
using System;
using System.Collections.Generic;

namespace CmdEditProgram
{
    /// <summary>
    /// LAN機能を取得するコマンドクラスです。
    /// </summary>
    class CommandTableGetLANFunction : ClientCommandTable<PatternGetLANFunction>
    {

        #region テーブル取得

        /// <summary>
        /// パターンに沿ったクエリ作成のテーブルをセットするメソッドです。
        /// </summary>
        protected override void SetTableGetCommandFromUnitData()
        {
            this.TableGetCommandFromUnitData = new Dictionary<PatternGetLANFunction, Func<Object, UnitData, string>>();
            Func<Object, UnitData, string> f = GetSendCommandFromUnitData;
            this.TableGetCommandFromUnitData.Add(PatternGetLANFunction.SEND_DEFAULT, f);
        }

        /// <summary>
        /// パターンに沿ったクエリ解釈のテーブルをセットするメソッドです。
        /// </summary>
        protected override void SetTableProcessForCommand()
        {
            // クエリ解釈テーブルを初期化する。
            this.TableGetUnitDataFromCommand = new Dictionary<PatternGetLANFunction, Func<string, Object, ErrorCode>>();
            Func<string, Object, ErrorCode> f1 = GetUnitDataFromCommand;
            this.TableGetUnitDataFromCommand.Add(PatternGetLANFunction.PROCESS_DEFAULT, f1);
        }

        #endregion

        #region 処理メソッド

        /// <summary>
        /// LAN機能を取得するコマンドクエリです。
        /// </summary>
        /// <returns>"@GLF,ポート番号,変更した本体内容LF"</returns>
        public string GetSendCommandFromUnitData(Object parameter, UnitData unitData)
        {
            if (unitData == null)
            {
                throw new ArgumentNullException();
            }

            // Only a boxed int selects a port. Any other type, including null, gives an empty
            // string instead of a query.
            if (!(parameter is int))
            {
                return string.Empty;
            }
            int port = Convert.ToInt32(parameter);

            // A parameter of 2 gives the query @GLF,2.
            return "@GLF," + port.ToString();
        }


        /// <summary>
        /// LAN機能取得コマンドを処理するメソッドです。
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
            // At least a port field and a mode field are required. How many more fields are read
            // depends on the mode.
            if (param < 2)
            {
                return ErrorCode.PARAMETER_ERROR;
            }

            // ポート番号を取得
            int port = 0;
            bool isConvertInt;
            isConvertInt = int.TryParse(overMessage[0], out port);
            if (!isConvertInt)
            {
                return ErrorCode.PARAMETER_ERROR;
            }
            // The reply counts ports from 1, but UnitLANOperation is indexed from 0, so port 1
            // becomes index 0. A value of 0 or below is used unchanged.
            if (0 < port)
            {
                port--;
            }

            // A NullReferenceException raised anywhere in this block is caught below; its message
            // is written to the console and the method returns UNDIFINED_ERROR.
            try
            {
                int mode = 0; // モード
                int[] ipAddress = new int[4]; // IPアドレス、アクセスコード
                int pjLink = -1; // PjLink
                int tcp = -1; // TCP
                string password = string.Empty;

                LANOperation lanOperation = unitData.UnitLANOperation[port];
                isConvertInt = int.TryParse(overMessage[1], out mode);
                if (!isConvertInt)
                {
                    return ErrorCode.PARAMETER_ERROR;
                }

                // ボード本体の設定値範囲内であるかチェックします。
                if (!lanOperation.Mode.CanSetValue(mode))
                {
                    return ErrorCode.PARAMETER_ERROR;
                }

                // Mode 1 is the only mode that carries more fields. For every other accepted mode,
                // only Mode is updated (see the outer else branch).
                if (mode == 1)
                {
                    // Fields 2 to 5 hold the four address parts. A non-integer in any of them
                    // stops parsing before anything is written.
                    isConvertInt = int.TryParse(overMessage[2], out ipAddress[0]);
                    if (!isConvertInt)
                    {
                        return ErrorCode.PARAMETER_ERROR;
                    }
                    isConvertInt = int.TryParse(overMessage[3], out ipAddress[1]);
                    if (!isConvertInt)
                    {
                        return ErrorCode.PARAMETER_ERROR;
                    }
                    isConvertInt = int.TryParse(overMessage[4], out ipAddress[2]);
                    if (!isConvertInt)
                    {
                        return ErrorCode.PARAMETER_ERROR;
                    }
                    isConvertInt = int.TryParse(overMessage[5], out ipAddress[3]);
                    if (!isConvertInt)
                    {
                        return ErrorCode.PARAMETER_ERROR;
                    }

                    // ボード本体の設定値範囲内であるかチェックします。
                    if (!lanOperation.AccessPoint.CanSetValue(ipAddress))
                    {
                        return ErrorCode.PARAMETER_ERROR;
                    }

                    isConvertInt = int.TryParse(overMessage[6], out pjLink);
                    if (!isConvertInt)
                    {
                        return ErrorCode.PARAMETER_ERROR;
                    }

                    // ボード本体の設定値範囲内であるかチェックします。
                    if (!lanOperation.PjLink.CanSetValue(pjLink))
                    {
                        return ErrorCode.PARAMETER_ERROR;
                    }

                    // When pjLink is 0, field 7 is parsed as a TCP value. For any other accepted
                    // pjLink, field 7, if present, is taken as a password.
                    if (pjLink == 0)
                    {
                        isConvertInt = int.TryParse(overMessage[7], out tcp);
                        if (!isConvertInt)
                        {
                            return ErrorCode.PARAMETER_ERROR;
                        }

                        // ボード本体の設定値範囲内であるかチェックします。
                        if (!lanOperation.Tcp.CanSetValue(tcp))
                        {
                            // Returning here leaves all settings unchanged, because every write in
                            // this branch comes after its last check.
                            return ErrorCode.PARAMETER_ERROR;
                        }
                        // 現在モードを指すポートのモードを変更する
                        lanOperation.Mode.TrySetValue(mode);
                        // 現在モードを指すポートの設定を変更する
                        lanOperation.AccessPoint.DotAddress1 = ipAddress[0];
                        // AccessPoint is written one part at a time through DotAddress1 to
                        // DotAddress4. Its range was already checked as a whole by CanSetValue
                        // above.
                        lanOperation.AccessPoint.DotAddress2 = ipAddress[1];
                        lanOperation.AccessPoint.DotAddress3 = ipAddress[2];
                        lanOperation.AccessPoint.DotAddress4 = ipAddress[3];
                        lanOperation.PjLink.TrySetValue(pjLink);
                        lanOperation.Tcp.TrySetValue(tcp);
                    }
                    else
                    {
                        // A password is read only when the reply has at least eight fields, so
                        // that index 7 exists. With fewer fields the stored password is kept.
                        if (8 <= param)
                        {
                            // CuteSpace is applied before validation, so the string that is
                            // checked is the same string that is stored.
                            password = GeneralPurpose.StringFormat.CuteSpace(overMessage[7]);
                            if (!lanOperation.Password.CanSetValue(password))
                            {
                                return ErrorCode.PARAMETER_ERROR;
                            }
                            lanOperation.Password.TrySetValue(password);
                        }

                        // 現在モードを指すポートのモードを変更する
                        lanOperation.Mode.TrySetValue(mode);
                        // 現在モードを指すポートの設定を変更する
                        lanOperation.AccessPoint.DotAddress1 = ipAddress[0];
                        lanOperation.AccessPoint.DotAddress2 = ipAddress[1];
                        lanOperation.AccessPoint.DotAddress3 = ipAddress[2];
                        lanOperation.AccessPoint.DotAddress4 = ipAddress[3];
                        // Tcp is not written in this branch, so it keeps its earlier value.
                        lanOperation.PjLink.TrySetValue(pjLink);
                    }
                }
                else
                {
                    // 現在モードを指すポートのモードを変更する
                    lanOperation.Mode.TrySetValue(mode);
                }
            }
            catch (NullReferenceException ex)
            {
                Console.WriteLine(ex.Message);
                return ErrorCode.UNDIFINED_ERROR;
            }

            return ErrorCode.NORMAL;
        }

        /// <summary>
        /// 文字列をLANFunctionValueObjectに変換するメソッドです。
        /// </summary>
        /// <param name="message">文字列</param>
        /// <returns>LANFunctionValueObject</returns>
        public static LANFunctionValueObject ConvertLANFunctionValueObject(string message)
        {
            // Parses the same layout as GetUnitDataFromCommand but builds a new
            // LANFunctionValueObject instead of changing UnitData. A reply with fewer than two
            // fields, or any non-integer field that is read, throws ArgumentException, and no
            // CanSetValue range checks are made.
            string[] overMessage = new string[128];
            int param = GeneralPurpose.StringFormat.mGetParamString(message, ref overMessage, true);
            if (param < 2)
            {
                throw new ArgumentException();
            }

            // ポート番号を取得
            int port = 0;
            bool isConvertInt;
            isConvertInt = int.TryParse(overMessage[0], out port);
            if (!isConvertInt)
            {
                throw new ArgumentException();
            }
            // This is the same 1-to-0 port conversion as in the instance parser, so the object
            // holds the index form of the port.
            if (0 < port)
            {
                port--;
            }

            // ポートのモードを取得
            int mode = -1; // モード
            int[] ipAddress = new int[4]; // IPアドレス、アクセスコード
            int pjLink = -1; // PjLink
            int tcp = -1; // TCP
            string password = string.Empty;

            // mode starts at -1, but this parse either overwrites it or the method throws, so -1
            // never reaches the returned object.
            isConvertInt = int.TryParse(overMessage[1], out mode);
            if (!isConvertInt)
            {
                throw new ArgumentException();
            }

            // For a mode other than 1, the object holds the port and mode with address [0,0,0,0],
            // pjLink and tcp of -1, and an empty password.
            if (mode == 1)
            {
                isConvertInt = int.TryParse(overMessage[2], out ipAddress[0]);
                if (!isConvertInt)
                {
                    throw new ArgumentException();
                }
                isConvertInt = int.TryParse(overMessage[3], out ipAddress[1]);
                if (!isConvertInt)
                {
                    throw new ArgumentException();
                }
                isConvertInt = int.TryParse(overMessage[4], out ipAddress[2]);
                if (!isConvertInt)
                {
                    throw new ArgumentException();
                }
                isConvertInt = int.TryParse(overMessage[5], out ipAddress[3]);
                if (!isConvertInt)
                {
                    throw new ArgumentException();
                }

                isConvertInt = int.TryParse(overMessage[6], out pjLink);
                if (!isConvertInt)
                {
                    throw new ArgumentException();
                }

                // As in the instance parser, pjLink 0 makes field 7 a TCP value. Otherwise field 7
                // is a password, but only if there are at least eight fields.
                if (pjLink == 0)
                {
                    isConvertInt = int.TryParse(overMessage[7], out tcp);
                    if (!isConvertInt)
                    {
                        throw new ArgumentException();
                    }
                }
                else
                {
                    if (8 <= param)
                    {
                        password = GeneralPurpose.StringFormat.CuteSpace(overMessage[7]);
                    }
                }
            }

            // The port here is already zero-based: a reply beginning 2,1,... gives an object with
            // port 1 and mode 1.
            return new LANFunctionValueObject(port, mode, ipAddress, pjLink, tcp, password);
        }

        #endregion

        /// <summary>
        /// 応答処理コマンド
        /// </summary>
        public override string CheckCommandFormat { get; protected set; } = "@GLF";
    }
}
