/*
 * Builds and parses the @SRC command, which carries one reply-command entry of UnitData: a judge
 * value, a byte count, the command bytes and mask bytes as hex strings, and a memo. The sender
 * writes the entry for a 1-based serial number. The parser checks that serial number against the
 * product's reply-command capacity and edits a clone of the stored entry. The clone replaces the
 * original only after every field has passed its checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GeneralPurpose;

namespace CmdEditProgram
{
    /// <summary>
    /// クライアントが送信するコマンドテーブル
    /// SET代
    /// @SRCコマンド
    /// </summary>
    class CommandTableSetReplyCommand : ClientCommandTable<PatternSetReplyCommand>
    {
        /// <summary>
        /// 送信用コード取得デリゲートのコレクションを作成する
        /// </summary>
        protected override void SetTableGetCommandFromUnitData()
        {
            TableGetCommandFromUnitData = new Dictionary<PatternSetReplyCommand, Func<object, UnitData, string>>()
            {
                {PatternSetReplyCommand.SEND_DEFAULT, GetSendCommandFromUnitData },
            };
        }

        /// <summary>
        /// 受信用コード処理実行デリゲートのコレクションを作成する
        /// </summary>
        protected override void SetTableProcessForCommand()
        {
            TableGetUnitDataFromCommand = new Dictionary<PatternSetReplyCommand, Func<string,object, ErrorCode>>()
            {
                {PatternSetReplyCommand.PROCESS_DEFAULT, GetUnitDataFromCommand },
            };
        }

        /// <summary>
        /// コード解釈用フォーマットを取得する
        /// </summary>
        public override string CheckCommandFormat { get; protected set; } = "@SRC";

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

            if (!(parameter is int))
            {
                return string.Empty;
            }

            int sNo = Convert.ToInt32(parameter);

            string command = "@SRC" + ","
                                        + sNo.ToString() + ",";

            // The serial number is 1-based, so entry sNo-1 is the one sent.
            int index = sNo - 1;
            var replyCommand = unitData.UnitReplyCommand[index];

            int judgeEx = replyCommand.Judge.Value;

            int commandSize = replyCommand.CommandSize.Value;
            string head = command + judgeEx.ToString() + "," + commandSize.ToString();
            
            // Only the first commandSize bytes are emitted, each as at least two uppercase hex
            // digits with no separators; size 2 with bytes 13 and 10 gives "0D0A". The mask is
            // built by the same rule.
            string commandCodeArray = String.Join("", replyCommand.Command.Where((s, indesx) => indesx < commandSize).Select(s => s.Value.ToString("X2")));
            
            string maskCodeArray = String.Join("", replyCommand.MaskData.Where((s, indesx) => indesx < commandSize).Select(s => s.Value.ToString("X2")));

            string memo = replyCommand.Memo.Value;
            return head + "," + commandCodeArray + "," + maskCodeArray + "," + memo;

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
            // Parsing continues only when mGetParamString returns 1; the fields are then read from
            // param[0] through param[5].
            if (StringFormat.mGetParamString(message, ref param, true) != 1)
            {
                return ErrorCode.PARAMETER_ERROR;
            }

            int sNo;
            if (!int.TryParse(param[0], out sNo))
            {
                return ErrorCode.PARAMETER_ERROR;
            }

            int maxSerialNo = value.UnitProduct.UnitSpecifications.CommandEditSpec.NumberOfReplyCommand;
            // Serial numbers outside 1..NumberOfReplyCommand are rejected before the entry is
            // indexed.
            if (sNo <= 0 || maxSerialNo < sNo)
            {
                return ErrorCode.PARAMETER_ERROR;
            }

            int index = sNo - 1;
            
            // Because the edits go to a clone, any early PARAMETER_ERROR return leaves the stored
            // entry unchanged; the clone is stored back only at the end.
            var replyCommand = value.UnitReplyCommand[index].Clone();

            
            int judgeParameter;
            if (!int.TryParse(param[1], out judgeParameter))
            {
                return ErrorCode.PARAMETER_ERROR;
            }
            int commandLength;
            if (!int.TryParse(param[2], out commandLength))
            {
                return ErrorCode.PARAMETER_ERROR;
            }

            replyCommand.Judge.TrySetValue(judgeParameter);
            replyCommand.CommandSize.TrySetValue(commandLength);

            // Each piece from SplitString(2) is parsed as base-16; a piece that is not hex makes
            // Convert.ToInt32 throw FormatException rather than return an error code.
            var hexcommand = param[3].SplitString(2).Select(s => Convert.ToInt32(s, 16)).ToList();
            // The size checked is the one held after TrySetValue, not the raw parsed number. It
            // must not exceed the parsed hex bytes or the Command capacity, so size 3 with "0D0A"
            // (two bytes) is rejected.
            if (replyCommand.CommandSize.Value > hexcommand.Count || replyCommand.CommandSize.Value > replyCommand.Command.Count)
            {
                return ErrorCode.PARAMETER_ERROR;
            }

            if (replyCommand.CommandSize.Value > 0)
            {
                for (int num = 0; num <= replyCommand.CommandSize.Value - 1; num++)
                {
                    replyCommand.Command[num].TrySetValue(hexcommand[num]);
                }
            }

            // The mask string is checked against the same size, so a successful parse writes the
            // same number of command and mask bytes.
            var hexMask = param[4].SplitString(2).Select(s => Convert.ToInt32(s, 16)).ToList();
            if (replyCommand.CommandSize.Value > hexMask.Count || replyCommand.CommandSize.Value > replyCommand.MaskData.Count)
            {
                return ErrorCode.PARAMETER_ERROR;
            }
            for (int num = 0; num <= replyCommand.CommandSize.Value - 1; num++)
            {
                replyCommand.MaskData[num].TrySetValue(hexMask[num]);
            }

            // The memo is taken from param[5] and passed to TrySetValue as it stands.
            replyCommand.Memo.TrySetValue(param[5]);

            value.UnitReplyCommand[index] = replyCommand;
            return ErrorCode.NORMAL;
        }
    }
}
