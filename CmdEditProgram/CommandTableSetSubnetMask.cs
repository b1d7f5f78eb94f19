/*
 * Builds and parses the @SSB command, which carries the four dotted parts of the subnet mask of
 * LAN communication entry 0 of UnitData. The sender writes "@SSB,a,b,c,d" from the stored mask.
 * The parser reads four integers from an incoming message and hands them to
 * SubnetMask.TrySetValue.
 */
using System;
using System.Collections.Generic;
using GeneralPurpose;

namespace CmdEditProgram
{
    /// <summary>
    /// クライアントが送信するコマンドテーブル
    /// SET代
    /// @SSBコマンド
    /// </summary>
    class CommandTableSetSubnetMask : ClientCommandTable<PatternSetSubnetMask>
    {
        /// <summary>
        /// 送信用コード取得デリゲートのコレクションを作成する
        /// </summary>
        protected override void SetTableGetCommandFromUnitData()
        {
            TableGetCommandFromUnitData = new Dictionary<PatternSetSubnetMask, Func<object, UnitData, string>>()
            {
                {PatternSetSubnetMask.SEND_DEFAULT, GetSendCommandFromUnitData },
            };
        }

        /// <summary>
        /// 受信用コード処理実行デリゲートのコレクションを作成する
        /// </summary>
        protected override void SetTableProcessForCommand()
        {
            TableGetUnitDataFromCommand = new Dictionary<PatternSetSubnetMask, Func<string,object, ErrorCode>>()
            {
                {PatternSetSubnetMask.PROCESS_DEFAULT, GetUnitDataFromCommand },
            };
        }

        /// <summary>
        /// コード解釈用フォーマットを取得する
        /// </summary>
        public override string CheckCommandFormat { get; protected set; } = "@SSB";

        /// <summary>
        /// 送信コマンドを作成する
        /// </summary>
        /// <param name="parameter"></param>
        /// <param name="unitData"></param>
        /// <returns></returns>
        public string GetSendCommandFromUnitData(object parameter, UnitData unitData)
        {
            if (unitData == null)
            {
                throw new ArgumentNullException();
            }

            string command = "@SSB";

            // Only entry 0 is used on both sides, so a unit with several LAN entries exchanges
            // just the first mask.
            var lan = unitData.UnitLANCommunication[0];

            // Example: parts 255, 255, 255 and 0 give "@SSB,255,255,255,0".
            return command + "," + lan.SubnetMask.DotAddress1.ToString()
                                        + "," + lan.SubnetMask.DotAddress2.ToString()
                                        + "," + lan.SubnetMask.DotAddress3.ToString()
                                        + "," + lan.SubnetMask.DotAddress4.ToString();
        }

        /// <summary>
        /// 解釈したコマンドをメインデータに代入する
        /// </summary>
        /// <param name="message"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public ErrorCode GetUnitDataFromCommand(string message, object data)
        {
            if (data == null)
            {
                return ErrorCode.UNDIFINED_ERROR;

            }
            if (!(data is UnitData))
            {
                return ErrorCode.UNDIFINED_ERROR;

            }
            UnitData value = (UnitData)data;

            string[] param = new string[128];
            // The field count is ignored: a slot left null fails int.TryParse and yields
            // PARAMETER_ERROR, and fields after the fourth are not read.
            StringFormat.mGetParamString(message, ref param, true);
            int[] address = new int[4];
            // Each part is only checked for being an integer; no range check happens here, so a
            // value such as 300 reaches TrySetValue.
            if (!int.TryParse(param[0], out address[0]))
            {
                return ErrorCode.PARAMETER_ERROR;
            }

            if (!int.TryParse(param[1], out address[1]))
            {
                return ErrorCode.PARAMETER_ERROR;
            }

            if (!int.TryParse(param[2], out address[2]))
            {
                return ErrorCode.PARAMETER_ERROR;
            }

            if (!int.TryParse(param[3], out address[3]))
            {
                return ErrorCode.PARAMETER_ERROR;
            }

            // NORMAL is returned once all four fields parse, without inspecting what TrySetValue
            // did with them.
            value.UnitLANCommunication[0].SubnetMask.TrySetValue(address);
            return ErrorCode.NORMAL;
        }
    }
}
