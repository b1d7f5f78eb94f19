/*
 * Writes one external command slot from a parameter list whose layout depends on the slot's
 * current PortMode, which is read from the slot, not from the request. GetUnitDataFromCommand
 * checks the 1-based slot number, clears the slot, and stores delay and port. It then parses
 * mode-specific fields: serial command settings for Normal, pin triples for Tally, and
 * number/command pairs for CEC. In the Normal branch, scalar values pass Range.CanSetValue before
 * any TrySetValue. The reply echoes the request.
 */
using GeneralPurpose;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CmdEditProgram
{
    /// <summary>
    /// 外部コマンド設定のサーバコマンドテーブルクラス(継承クラス)
    /// </summary>
    internal class ServerCommandTableSetExternalCommand : ServerCommandTable<PatternSetExternalCommand>
    {

        protected override void SetTableProcessForCommand()
        {
            this.TableGetUnitDataFromCommand1 = new Dictionary<PatternSetExternalCommand, Func<string, UnitData, ErrorCode>>();
            // Registered under PROCESS_DEFAULT as the only processing entry of this table.
            Func<string, UnitData, ErrorCode> func = this.GetUnitDataFromCommand;
            this.TableGetUnitDataFromCommand1.Add(PatternSetExternalCommand.PROCESS_DEFAULT, func);
        }

        protected override void SetTableGetReceiveCommandFromUnitData()
        {
            this.TableGetReceiveCommandFromUnitData1 = new Dictionary<PatternSetExternalCommand, Func<string, UnitData, string>>();
            Func<string, UnitData, string> func = this.GetReceiveCommandFromUnitData;
            this.TableGetReceiveCommandFromUnitData1.Add(PatternSetExternalCommand.RETURN_DEFAULT, func);
        }

        public ErrorCode GetUnitDataFromCommand(string message, UnitData unitData)
        {
            string[] strArray = new string[256];
            //0             1               2           3               4               5              6            7            8             9
            //<コマンド番号> <遅延(mSec)> <ポート番号> <名称> <コマンドサイズ> <コマンド文字列> <Timeout> <Retry> <Interval> <RetryOver> 
            //10            11～
            //<表示フラグ> <受信コマンド または 終端記号>
            //<コマンド番号> <遅延(mSec)> <ポート番号> <名称> <端子番号> <制御> <パルス幅> <端子番号> <制御> <パルス幅>...
            int contactMax = unitData.UnitProduct.UnitSpecifications.HardwareSpec.ContactMax;
            // arr holds at most NumberOfReplyCommand - 1 receive-command numbers. With a value of
            // 5, the fifth positive number in a request returns an error.
            int[] arr = new int[unitData.UnitProduct.UnitSpecifications.CommandEditSpec.NumberOfReplyCommand - 1];

            int num = StringFormat.mGetParamString(message, ref strArray);
            if (!int.TryParse(strArray[0], out int numberOfExternalCommand))
            {
                return ErrorCode.PARAMETER_ERROR;
            }
            int numberOfExternalCommand1 = unitData.UnitProduct.UnitSpecifications.CommandEditSpec.NumberOfExternalCommand;
            // Slot numbers are 1-based, so with NumberOfExternalCommand 8 only 1 to 8 pass, and
            // the slot index is number-1.
            if (numberOfExternalCommand < 1 || numberOfExternalCommand1 < numberOfExternalCommand)
            {
                return ErrorCode.PARAMETER_ERROR;
            }
            // The slot is cleared before the remaining fields are checked. Any PARAMETER_ERROR
            // returned after this point leaves the slot cleared or only partly written.
            unitData.UnitExternalCommand[numberOfExternalCommand - 1].Clear();

            if (!int.TryParse(strArray[1], out int Delay))
            {
                return ErrorCode.PARAMETER_ERROR;
            }

            if (!int.TryParse(strArray[2], out int PortNumber))
            {
                return ErrorCode.PARAMETER_ERROR;
            }

            // Parameter 9 must parse as an integer in every mode before the mode branches run.
            if (!int.TryParse(strArray[9], out int ProcessingNoReply))
            {
                return ErrorCode.PARAMETER_ERROR;
            }

            if (!unitData.UnitExternalCommand[numberOfExternalCommand - 1].Delay.Range.CanSetValue(Delay))
            {
                return ErrorCode.PARAMETER_ERROR;
            }

            // This range check applies only when the slot has a ControlCEC object.
            if (unitData.UnitExternalCommand[numberOfExternalCommand - 1].ControlCEC != null && !unitData.UnitExternalCommand[numberOfExternalCommand - 1].ControlCEC.ProcessingNoReply.Range.CanSetValue(ProcessingNoReply))
            {
                return ErrorCode.PARAMETER_ERROR;
            }

            // Delay and port are stored for every mode once the shared checks pass.
            unitData.UnitExternalCommand[numberOfExternalCommand - 1].Delay.TrySetValue(Delay);
            unitData.UnitExternalCommand[numberOfExternalCommand - 1].PortNumber = PortNumber;

            if (unitData.UnitExternalCommand[numberOfExternalCommand - 1].PortMode == PortMode.Normal)
            {
                string Memo = "";
                // Substring(num1) is non-empty for every index below Length, so Memo ends up as a
                // character-by-character copy of parameter 3.
                for (int num1 = 0; num1 < strArray[3].Length; num1++)
                {
                    if (strArray[3].Substring(num1) != "")
                    {
                        Memo = Memo + strArray[3].Substring(num1, 1);
                    }
                }
                // Parameters 4 and 6 to 10 must all parse before any range check runs, so a value
                // that is not an integer returns before Memo is written.
                if (!int.TryParse(strArray[4], out int CommandSize))
                {
                    return ErrorCode.PARAMETER_ERROR;
                }
                if (!int.TryParse(strArray[6], out int Timeout))
                {
                    return ErrorCode.PARAMETER_ERROR;
                }
                if (!int.TryParse(strArray[7], out int Retry))
                {
                    return ErrorCode.PARAMETER_ERROR;
                }
                if (!int.TryParse(strArray[8], out int Interval))
                {
                    return ErrorCode.PARAMETER_ERROR;
                }
                if (!int.TryParse(strArray[9], out int RetryOver))
                {
                    return ErrorCode.PARAMETER_ERROR;
                }
                if (!int.TryParse(strArray[10], out int DisplayFlag))
                {
                    return ErrorCode.PARAMETER_ERROR;
                }

                // All six values are range-checked before any is stored, so an out-of-range value
                // leaves these settings as Clear left them.
                if (!unitData.UnitExternalCommand[numberOfExternalCommand - 1].ControlCommunicationCommand.CommandSize.Range.CanSetValue(CommandSize))
                {
                    return ErrorCode.PARAMETER_ERROR;
                }
                if (!unitData.UnitExternalCommand[numberOfExternalCommand - 1].ControlCommunicationCommand.Timeout.Range.CanSetValue(Timeout))
                {
                    return ErrorCode.PARAMETER_ERROR;
                }
                if (!unitData.UnitExternalCommand[numberOfExternalCommand - 1].ControlCommunicationCommand.Retry.Range.CanSetValue(Retry))
                {
                    return ErrorCode.PARAMETER_ERROR;
                }
                if (!unitData.UnitExternalCommand[numberOfExternalCommand - 1].ControlCommunicationCommand.Interval.Range.CanSetValue(Interval))
                {
                    return ErrorCode.PARAMETER_ERROR;
                }
                if (!unitData.UnitExternalCommand[numberOfExternalCommand - 1].ControlCommunicationCommand.Retryover.Range.CanSetValue(RetryOver))
                {
                    return ErrorCode.PARAMETER_ERROR;
                }
                if (!unitData.UnitExternalCommand[numberOfExternalCommand - 1].ControlCommunicationCommand.DisplayFlag.Range.CanSetValue(DisplayFlag))
                {
                    return ErrorCode.PARAMETER_ERROR;
                }
                unitData.UnitExternalCommand[numberOfExternalCommand - 1].Memo.TrySetValue(Memo);
                unitData.UnitExternalCommand[numberOfExternalCommand - 1].ControlCommunicationCommand.CommandSize.TrySetValue(CommandSize);

                // Parameter 5 is cut into two-character pieces, each read as hex, so "0AFF" gives
                // [10, 255]. A piece that is not hex makes Convert.ToInt32 throw.
                List<int> list = StringExtension.SplitString(strArray[5], 2).Select(s => { return Convert.ToInt32(s, 16); }).ToList();
                // Fewer bytes than the stored CommandSize is an error, and bytes beyond
                // CommandSize are ignored.
                if (list.Count < unitData.UnitExternalCommand[numberOfExternalCommand - 1].ControlCommunicationCommand.CommandSize.Value)
                {
                    return ErrorCode.PARAMETER_ERROR;
                }

                if (unitData.UnitExternalCommand[numberOfExternalCommand - 1].ControlCommunicationCommand.CommandSize.Value > 0)
                {
                    // Only the first CommandSize entries of Command are written, and a size of 0
                    // writes none.
                    for (int num1 = 0; num1 <= unitData.UnitExternalCommand[numberOfExternalCommand - 1].ControlCommunicationCommand.CommandSize.Value - 1; num1++)
                    {
                        unitData.UnitExternalCommand[numberOfExternalCommand - 1].ControlCommunicationCommand.Command[num1].TrySetValue(list[num1]);
                    }
                }
                unitData.UnitExternalCommand[numberOfExternalCommand - 1].ControlCommunicationCommand.Timeout.TrySetValue(Timeout);
                unitData.UnitExternalCommand[numberOfExternalCommand - 1].ControlCommunicationCommand.Retry.TrySetValue(Retry);
                unitData.UnitExternalCommand[numberOfExternalCommand - 1].ControlCommunicationCommand.Interval.TrySetValue(Interval);
                unitData.UnitExternalCommand[numberOfExternalCommand - 1].ControlCommunicationCommand.Retryover.TrySetValue(RetryOver);
                unitData.UnitExternalCommand[numberOfExternalCommand - 1].ControlCommunicationCommand.DisplayFlag.TrySetValue(DisplayFlag);


                // The branch follows the stored flag value, read back after TrySetValue.
                if (unitData.UnitExternalCommand[numberOfExternalCommand - 1].ControlCommunicationCommand.DisplayFlag.Value == 0)
                {
                    int num4 = 0;
                    // Receive numbers start at parameter 11. Zero and negative values are skipped,
                    // and text that is not an integer makes Convert.ToInt32 throw.
                    for (int num1 = 11; num1 <= num - 1; num1++)
                    {
                        if (Convert.ToInt32(strArray[num1]) > 0)
                        {
                            if (num4 >= arr.Length)
                            {
                                return ErrorCode.PARAMETER_ERROR;
                            }
                            arr[num4] = Convert.ToInt32(strArray[num1]);
                            num4++;
                        }
                    }
                    for (int num1 = 0; num1 <= num4 - 1; num1++)
                    {
                        // Each listed number n marks ReceiveCommand[n-1] with 1, so 2 and 3 mark
                        // entries 1 and 2. Entries not listed stay as Clear left them.
                        unitData.UnitExternalCommand[numberOfExternalCommand - 1].ControlCommunicationCommand.ReceiveCommand[arr[num1] - 1].TrySetValue(1);
                    }
                }
                else
                {
                    // With a nonzero flag, parameter 11 is a single hex delimiter, so "0D" stores
                    // 13.
                    unitData.UnitExternalCommand[numberOfExternalCommand - 1].ControlCommunicationCommand.Delimiter.TrySetValue(Convert.ToInt32(strArray[11], 16));
                }
            }
            else if (unitData.UnitExternalCommand[numberOfExternalCommand - 1].PortMode == PortMode.Tally)
            {
                // 名称
                ExternalCommand command = unitData.UnitExternalCommand[numberOfExternalCommand - 1];
                command.Memo.TrySetValue(strArray[3]);

                // ピン番号
                int[] iPin = new int[contactMax];
                // 端子制御
                int[] iControl = new int[contactMax];
                // パルス幅
                int[] iPalse = new int[contactMax];

                // 初期化
                for (int param = 0; param < contactMax; param++)
                {
                    iPin[param] = 0;
                    iControl[param] = 0;
                    iPalse[param] = 0;
                }
                // データが何列あるかのカウント
                int num1 = num - 3;
                // num - 3 counts the fields from the name onward, and dividing by 3 gives the
                // number of triples after the name. With 10 parameters this is 7, so the triples
                // are 4-6 and 7-9, and a leftover partial triple is ignored.
                int num2 = 3;
                for (int num3 = 0; num3 <= num1 / 3 - 1; num3++)
                {
                    // A request with more triples than contactMax is an error.
                    if (num3 >= contactMax)
                    {
                        return ErrorCode.PARAMETER_ERROR;
                    }
                    //端子番号(Pinと記載する)取得
                    num2 += 1;
                    iPin[num3] = Convert.ToInt32(strArray[num2]);
                    //端子制御取得
                    num2 += 1;
                    iControl[num3] = Convert.ToInt32(strArray[num2]);
                    //パルス幅取得
                    num2 += 1;
                    iPalse[num3] = Convert.ToInt32(strArray[num2]);

                    // 端子番号をピンのインデックス(0～5)に変換
                    switch (iPin[num3])
                    {
                        case 22:
                            iPin[num3] = 0;
                            break;
                        case 23:
                            iPin[num3] = 1;
                            break;
                        case 24:
                            iPin[num3] = 2;
                            break;
                        case 47:
                            iPin[num3] = 3;
                            break;
                        case 48:
                            iPin[num3] = 4;
                            break;
                        case 49:
                            iPin[num3] = 5;
                            break;
                        default:
                            break;
                    }
                    if (iPin[num3] < 0 || command.ControlTallyOutput.TallyPins.Count() <= iPin[num3])
                    {
                        return ErrorCode.PARAMETER_ERROR;
                    }
                    // Each triple is written as soon as it is valid, so a later bad triple leaves
                    // the earlier pins set.
                    command.ControlTallyOutput.TallyPins[iPin[num3]].PinControl.TrySetValue(iControl[num3]);
                    command.ControlTallyOutput.TallyPins[iPin[num3]].PalseWidth.TrySetValue(iPalse[num3]);
                }
            }
            else if (unitData.UnitExternalCommand[numberOfExternalCommand - 1].PortMode == PortMode.CEC)
            {
                //0             1               2           3               4               5 6             7 8
                //<コマンド番号> <遅延(mSec)> <ポート番号> <プロトコル名称> <処理_処理なし> <No> <コマンド> 
                ExternalCommand command = unitData.UnitExternalCommand[numberOfExternalCommand - 1];
                // CECのNo
                int[] Num = new int[contactMax];
                // CECコマンドパターン
                int[] CEC = new int[contactMax];
                // 名称
                command.Memo.TrySetValue(strArray[3]);
                // 応答なし処理
                command.ControlCEC.ProcessingNoReply.TrySetValue(Convert.ToInt32(strArray[4]));

                // From parameter 5 on, odd positions are numbers and even positions are commands.
                // count rises after each command, so it counts complete pairs, and a trailing
                // number alone is never applied.
                int count = 0;
                for (int num1 = 5; num1 <= num - 1; num1++)
                {
                    // This check runs as each field is read, so more than contactMax pairs returns
                    // an error.
                    if (count >= contactMax)
                    {
                        return ErrorCode.PARAMETER_ERROR;
                    }
                    if (num1 % 2 == 1)
                    {
                        // Noを保存
                        Num[count] = Convert.ToInt32(strArray[num1]);
                    }
                    else
                    {
                        // コマンドを保存
                        CEC[count] = Convert.ToInt32(strArray[num1]);
                        count++;
                    }
                }

                for (int num1 = 0; num1 <= count - 1; num1++)
                {
                    // The output index is the number plus 1, so pair 1,3 writes command 3 to
                    // CECOutputs[2]. Indexes past the list end are errors, and earlier pairs stay
                    // written.
                    if (Num[num1] + 1 < 0 || command.ControlCEC.CECOutputs.Count() <= Num[num1] + 1)
                    {
                        return ErrorCode.PARAMETER_ERROR;
                    }
                    command.ControlCEC.CECOutputs[Num[num1] + 1].ControlCommand.TrySetValue(CEC[num1]);
                }
            }

            return ErrorCode.NORMAL;
        }

        public string GetReceiveCommandFromUnitData(string sendCommand, UnitData unitData)
        {
            // The reply is the request unchanged.
            return sendCommand;
        }

        public override string CheckCommandFormat { get; protected set; } = "@SEC";
    }

}
