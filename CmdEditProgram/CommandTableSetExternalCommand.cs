/*
 * Converts one external command of a unit to and from the "@SEC" text command. Both directions
 * share a head of command number, delay, port number and memo. A body follows whose layout depends
 * on the port mode. Tally sends pin number/control/width triples; CEC sends a no-reply setting
 * plus output/command pairs. Any other mode sends a communication command: size, hex byte string,
 * timeout, retry, interval, retryover, display flag, then either a delimiter or reply numbers. For
 * four product types the CEC output numbers on the wire differ from the internal ones, and the two
 * private converters at the end map between them.
 */
using GeneralPurpose;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CmdEditProgram
{
    class CommandTableSetExternalCommand: ClientCommandTable<PatternSetExternalCommand>
    {
        public override string CheckCommandFormat { get; protected set; } = "@SEC";

        /// <summary>
        /// UnitDataから命令を作る辞書を設定
        /// </summary>
        protected override void SetTableGetCommandFromUnitData()
        {

            TableGetCommandFromUnitData = new Dictionary<PatternSetExternalCommand, Func<object, UnitData, string>>()
            {
                //デフォルト
                { PatternSetExternalCommand.SEND_DEFAULT, GetSendCommandFromUnitData },

            };
            return;
        }

        /// <summary>
        /// 文字列から機器データを作る辞書を設定
        /// </summary>
        protected override void SetTableProcessForCommand()
        {
            TableGetUnitDataFromCommand = new Dictionary<PatternSetExternalCommand, Func<string, object, ErrorCode>>()
            {
                { PatternSetExternalCommand.PROCESS_DEFAULT, GetUnitDataFromCommand },

            };
            return;
        }
        
        /// <summary>
        /// UnitDataから命令を作る
        /// </summary>
        /// <param name="parameter">任意の値</param>
        /// <param name="unitData">機器データ</param>
        /// <returns></returns>
        public string GetSendCommandFromUnitData(object parameter, UnitData unitData)
        {
            if (unitData == null)
            {
                throw new ArgumentNullException();
            }

            // The command number must be a boxed int; any other type, including null, yields an
            // empty string instead of a command. Number n selects UnitExternalCommand[n-1].
            if (parameter is int == false)
            {
                return string.Empty;
            }

            int param = Convert.ToInt32(parameter);

            string ret;

            int index = param - 1;
            ExternalCommand externCmd = unitData.UnitExternalCommand[index];

            // The head is "@SEC,n,delay,port,memo". The port sent is the result of
            // ExternalCommandPortNumberPattern.RemoveUnUsePort, not the raw stored PortNumber.
            ret = "@SEC" + "," + param.ToString() + ",";
            {
                //Delay
                int delay = externCmd.Delay.Value;
                //Port
                int port = ExternalCommandPortNumberPattern.RemoveUnUsePort(unitData, externCmd.PortNumber);
                string memo = externCmd.Memo.Value;
                ret += delay.ToString() + "," + port.ToString() + "," + memo;
            }
            // Tally body: one triple per pin, giving pin number, PinControl and pulse width.
            if (unitData.UnitExternalCommand[index].PortMode == PortMode.Tally)
            {

                ControlTallyOutput ct = externCmd.ControlTallyOutput;
                for (int i = 0; i < ct.TallyPins.Count; i++)
                {
                    if (ct.TallyPins.Count - 1 < i)
                    {
                        break;
                    }

                    TallyPin pin = ct.TallyPins[i];

                    // A ContactClosurePin is numbered by its 1-based position in the list, while
                    // other pins use their own PinNo. For example, a ContactClosurePin in third
                    // place is sent as 3.
                    if (pin is ContactClosurePin)
                    {
                        ContactClosurePin ccPin = (ContactClosurePin)pin;
                        int pinNo = i + 1;
                        ret += "," + pinNo;
                    }
                    else
                    {
                        ret += "," + pin.PinNo.ToString();
                    }

                    //PinControl
                    ret += "," + pin.PinControl.Value.ToString();

                    //PB
                    ret += "," + pin.PalseWidth.Value.ToString();
                }
            }
            else if (unitData.UnitExternalCommand[index].PortMode == PortMode.CEC)
            {
                ControlCEC cec = externCmd.ControlCEC;

                // CEC body: ProcessingNoReply first, then an output/command pair for each output
                // that ValidateCECConnector accepts. Rejected outputs are left out, so the pairs
                // may skip numbers.
                ret += "," + cec.ProcessingNoReply.Value.ToString();

                for (int i = 0; i < cec.CECOutputs.Count; i++)
                {
                    if (OptionOutputConnectorHelper.ValidateCECConnector(unitData, i) == true)
                    {
                        int outputNo = i + 1;
                        // Output i+1 is converted to its wire number; on the four product types
                        // handled by ConvertToCECOutputParameter, output 2 becomes 201. A null
                        // ControlCommand gives an empty field because of the ?. operator.
                        int cecOuputParameter = ConvertToCECOutputParameter(outputNo, unitData.UnitProduct);
                        ret += "," + cecOuputParameter + "," + cec.CECOutputs[i].ControlCommand?.ToString();
                    }
                }
            }
            else
            {
                // Communication body; its field order must match the slots sr[4] to sr[11] that
                // GetUnitDataFromCommand reads.
                ControlCommunicationCommand cc = externCmd.ControlCommunicationCommand;
                int size = cc.CommandSize.Value;
                ret += "," + size.ToString() + ",";
      
                /* 送信データ間はパラメータが存在しないのでdelimiterの必要無し */
                string cmd = string.Join("", cc.Command.Where((s, elementIndex) => elementIndex < size).Select((SettingItems s) => s.Value.ToString("X2")));
            
                // Only the first CommandSize bytes are sent, each as two uppercase hex digits with
                // no separator. Size 3 with bytes 13, 160 and 1 gives "0DA001".
                ret += cmd;
                        
                ret += "," + cc.Timeout.Value.ToString();

                ret += "," + cc.Retry.Value.ToString();

                ret += "," + cc.Interval.Value.ToString();

                ret += "," + cc.Retryover.Value.ToString();

                ret += "," + cc.DisplayFlag.Value.ToString();

                // A nonzero display flag ends the command with the delimiter as two hex digits. A
                // zero flag instead ends it with the 1-based number of each nonzero ReceiveCommand
                // entry among the first NumberOfReplyCommand; entries 0 and 2 set give ",1,3".
                if(cc.DisplayFlag.Value != 0)
                {
                    string delimiter = cc.Delimiter.Value.ToString("X2");
                    ret += "," + delimiter;
                }
                else
                {
                    for(int i = 0; i < unitData.UnitProduct.UnitSpecifications.CommandEditSpec.NumberOfReplyCommand; i++)
                    {
                        if(cc.ReceiveCommand[i].Value != 0)
                        {
                            ret += "," + (i + 1).ToString();
                        }
                    }
                }
            }

                return ret;
        }


        /// <summary>
        /// マスタからアプリに送られた文字列から機器データを作る
        /// </summary>
        /// <param name="message">文字列</param>
        /// <param name="data">機器データ</param>
        /// <returns></returns>
        public ErrorCode GetUnitDataFromCommand(string message, object data)
        {
            if (data == null)
            {
                return ErrorCode.UNDIFINED_ERROR;
            }
            if (data is UnitData == false)
            {
                return ErrorCode.UNDIFINED_ERROR;
            }

            UnitData unitData = (UnitData)data;

            // Fields are read by position: sr[0] is the command number, sr[1] the delay, sr[2] the
            // port number and sr[3] the memo. The mode-specific body starts at sr[4].
            String[] sr = new String[256];
            // idxMax starts as ContactMax: it bounds the command number and sizes the tally and
            // CEC arrays. The tally branch later reuses it as a field cursor.
            int idxMax = unitData.UnitProduct.UnitSpecifications.HardwareSpec.ContactMax;
            int command_max = unitData.UnitProduct.UnitSpecifications.CommandEditSpec.NumberOfReplyCommand;
            int i, Tmp, OutIndex, paramMax;
            int hex = 0;

            paramMax = 0;
            paramMax = StringFormat.mGetParamString(message, ref sr, true);

            //パラメータの確認
            int No = Convert.ToInt32(sr[0]);
            // The number is 1-based: with ContactMax 8 only 1 to 8 are accepted, and No selects
            // UnitExternalCommand[No-1].
            if (No < 1 || No > idxMax)
            {
                //コマンドナンバーパラメータ異常
                return ErrorCode.PARAMETER_ERROR;
            }

            int Delay;
            if (!int.TryParse(sr[1], out Delay))
            {
                //遅延時間パラメータ異常
                return ErrorCode.PARAMETER_ERROR;
            }

            int portNumber_before;
            if (!int.TryParse(sr[2], out portNumber_before))
            {
                return ErrorCode.PARAMETER_ERROR;
            }
            if (unitData.UnitExternalCommand[No - 1].Delay.Range.CanSetValue(Delay) == false)
            {
                return ErrorCode.PARAMETER_ERROR;
            }

            PortMode portMode;
            // CanSetPortNumber both validates the port and reports its mode, which picks the body
            // layout below. The new PortNumber itself is stored only inside the branches.
            if (unitData.UnitExternalCommand[No - 1].CanSetPortNumber(portNumber_before, out portMode) == false)
            {
                return ErrorCode.PARAMETER_ERROR;
            }

            // Mode value 0 is parsed as a communication command. Every field is parsed and
            // range-checked here before the writes begin.
            if ((int)portMode == 0)
            {
                //パラメータを文字列、数値に変換
                string memo = "";

                // Each one-character substring within the string is non-empty, so the loop yields
                // a copy of sr[3].
                for (int v = 0; v < sr[3].Length; v++)
                {
                    if (sr[3].Substring(v, 1) != "")
                    {
                        memo += sr[3].Substring(v, 1);
                    }
                }

                // Slots are fixed: size sr[4], bytes sr[5], timeout sr[6], retry sr[7], interval
                // sr[8], retryover sr[9], flag sr[10]. The parses below read them in a different
                // order but from these same slots.
                int size;
                if (!int.TryParse(sr[4], out size))
                {
                    return ErrorCode.PARAMETER_ERROR;
                }


                //timeout
                int timeout;
                if (!int.TryParse(sr[6], out timeout))
                {
                    return ErrorCode.PARAMETER_ERROR;
                }

                int retry;
                if (!int.TryParse(sr[7], out retry))
                {
                    return ErrorCode.PARAMETER_ERROR;
                }

                int retryover;
                if (!int.TryParse(sr[9], out retryover))
                {
                    return ErrorCode.PARAMETER_ERROR;
                }

                int interval;
                if (!int.TryParse(sr[8], out interval))
                {
                    return ErrorCode.PARAMETER_ERROR;
                }

                //flag
                int flag;
                if (!int.TryParse(sr[10], out flag))
                {
                    return ErrorCode.PARAMETER_ERROR;
                }

                if (unitData.UnitExternalCommand[No - 1].ControlCommunicationCommand.CommandSize.Range.CanSetValue(size) == false)
                {
                    return ErrorCode.PARAMETER_ERROR;
                }
                if (unitData.UnitExternalCommand[No - 1].ControlCommunicationCommand.Timeout.Range.CanSetValue(timeout) == false)
                {
                    return ErrorCode.PARAMETER_ERROR;
                }
                if (unitData.UnitExternalCommand[No - 1].ControlCommunicationCommand.Retry.Range.CanSetValue(retry) == false)
                {
                    return ErrorCode.PARAMETER_ERROR;
                }
                if (unitData.UnitExternalCommand[No - 1].ControlCommunicationCommand.Interval.Range.CanSetValue(interval) == false)
                {
                    return ErrorCode.PARAMETER_ERROR;
                }
                if (unitData.UnitExternalCommand[No - 1].ControlCommunicationCommand.Retryover.Range.CanSetValue(retryover) == false)
                {
                    return ErrorCode.PARAMETER_ERROR;
                }
                if (unitData.UnitExternalCommand[No - 1].ControlCommunicationCommand.DisplayFlag.Range.CanSetValue(flag) == false)
                {
                    return ErrorCode.PARAMETER_ERROR;
                }

                // Memo and size are stored before the byte-count check, so a PARAMETER_ERROR from
                // that check still leaves them updated.
                unitData.UnitExternalCommand[No - 1].Memo.TrySetValue(memo);
                unitData.UnitExternalCommand[No - 1].ControlCommunicationCommand.CommandSize.TrySetValue(size);

                //送信先を示すパラメータを配列に収める
                List<int> sendSourceParameter = StringExtension.SplitString(sr[5], 2).Select(s => Convert.ToInt32(s, 16)).ToList();
                // sr[5] is split by SplitString into two-character pieces, each read as hex, so
                // "0DA001" gives 13, 160 and 1. It must hold at least CommandSize bytes; any extra
                // bytes are ignored.
                if (sendSourceParameter.Count < unitData.UnitExternalCommand[No - 1].ControlCommunicationCommand.CommandSize.Value)
                {
                    return ErrorCode.PARAMETER_ERROR;
                }

                if (unitData.UnitExternalCommand[No - 1].ControlCommunicationCommand.CommandSize.Value > 0)
                {
                    for (i = 0; i < unitData.UnitExternalCommand[No - 1].ControlCommunicationCommand.CommandSize.Value; i++)
                    {
                        unitData.UnitExternalCommand[No - 1].ControlCommunicationCommand.Command[i].TrySetValue(sendSourceParameter[i]);
                    }
                }

                // hex is 0, so this tests for a zero display flag. In that case the fields from
                // sr[11] onward are reply-command numbers, matching the list the send side emits.
                if (flag == hex)
                {
                    int[] receiveSourceParameter = new int[command_max];
                    int receiveSourceCount = 0;

                    for (int v = 11; v <= paramMax - 1; v++)
                    {
                        // Zero and negative numbers are dropped and the positive ones are packed
                        // in order. The n-th positive number is therefore stored at
                        // ReceiveCommand[n], not at the slot it names. Entries after the last
                        // stored one are not touched.
                        if (Convert.ToInt32(sr[v]) > 0)
                        {
                            if (!int.TryParse(sr[v], out receiveSourceParameter[receiveSourceCount]))
                            {
                                return ErrorCode.PARAMETER_ERROR;
                            }
                            receiveSourceCount++;
                        }
                    }

                    unitData.UnitExternalCommand[No - 1].Delay.TrySetValue(Delay);
                    unitData.UnitExternalCommand[No - 1].PortNumber = portNumber_before;
                    unitData.UnitExternalCommand[No - 1].ControlCommunicationCommand.Timeout.TrySetValue(timeout);
                    unitData.UnitExternalCommand[No - 1].ControlCommunicationCommand.Retry.TrySetValue(retry);
                    unitData.UnitExternalCommand[No - 1].ControlCommunicationCommand.Interval.TrySetValue(interval);
                    unitData.UnitExternalCommand[No - 1].ControlCommunicationCommand.Retryover.TrySetValue(retryover);
                    unitData.UnitExternalCommand[No - 1].ControlCommunicationCommand.DisplayFlag.TrySetValue(flag);
                    for (int n1 = 0; n1 < receiveSourceCount; n1++)
                    {
                        unitData.UnitExternalCommand[No - 1].ControlCommunicationCommand.ReceiveCommand[n1].TrySetValue(receiveSourceParameter[n1]);
                    }
                }
                else
                {
                    // With a nonzero flag, sr[11] is the delimiter; it is range-checked before any
                    // of the settings are written.
                    int QuotationMark = 0;
                    if (!int.TryParse(sr[11], out QuotationMark))
                    {
                        return ErrorCode.PARAMETER_ERROR;
                    }
                    if (unitData.UnitExternalCommand[No - 1].ControlCommunicationCommand.Delimiter.Range.CanSetValue(QuotationMark) == false)
                    {
                        return ErrorCode.PARAMETER_ERROR;
                    }


                    unitData.UnitExternalCommand[No - 1].Delay.TrySetValue(Delay);
                    unitData.UnitExternalCommand[No - 1].PortNumber = portNumber_before;
                    unitData.UnitExternalCommand[No - 1].ControlCommunicationCommand.Timeout.TrySetValue(timeout);
                    unitData.UnitExternalCommand[No - 1].ControlCommunicationCommand.Retry.TrySetValue(retry);
                    unitData.UnitExternalCommand[No - 1].ControlCommunicationCommand.Interval.TrySetValue(interval);
                    unitData.UnitExternalCommand[No - 1].ControlCommunicationCommand.Retryover.TrySetValue(retryover);
                    unitData.UnitExternalCommand[No - 1].ControlCommunicationCommand.DisplayFlag.TrySetValue(flag);
                    unitData.UnitExternalCommand[No - 1].ControlCommunicationCommand.Delimiter.TrySetValue(QuotationMark);
                }
            }
            else if (portMode == PortMode.Tally)
            {
                int[] outPinIndex = new int[idxMax];
                int[] pinControl = new int[idxMax];
                int[] palseWidth = new int[idxMax];
                for (int a = 0; a < idxMax; a++)
                {
                    outPinIndex[a] = 0;
                    pinControl[a] = 0;
                    palseWidth[a] = 0;
                }

                //以下はApp側だけ
                paramMax = paramMax - 3;
                // paramMax now counts the fields after the first three, memo included. idxMax
                // becomes a cursor that is incremented before each read, so triples start at
                // sr[4]. With 10 fields, (10-3)/3 = 2 triples are read from sr[4] to sr[9], and
                // the memo in sr[3] is not stored.
                idxMax = 3;
                for (Tmp = 0; Tmp <= (((paramMax / 3) - 1)); Tmp++)
                {
                    idxMax++;
                    if (!int.TryParse(sr[idxMax], out outPinIndex[Tmp]))
                    {
                        return ErrorCode.PARAMETER_ERROR;
                    }
                    idxMax++;

                    if (!int.TryParse(sr[idxMax], out pinControl[Tmp]))
                    {
                        return ErrorCode.PARAMETER_ERROR;
                    }
                    idxMax++;
                    if (!int.TryParse(sr[idxMax], out palseWidth[Tmp]))
                    {
                        return ErrorCode.PARAMETER_ERROR;
                    }

                    // The McInt codes T1A to T2C map to pin indexes 0 to 5. Any other value is
                    // kept as given and must itself be a valid index into TallyPins.
                    switch (outPinIndex[Tmp])
                    {
                        case ((int)McInt.T1A):
                            outPinIndex[Tmp] = 0;
                            break;
                        case ((int)McInt.T1B):
                            outPinIndex[Tmp] = 1;
                            break;
                        case ((int)McInt.T1C):
                            outPinIndex[Tmp] = 2;
                            break;
                        case ((int)McInt.T2A):
                            outPinIndex[Tmp] = 3;
                            break;
                        case ((int)McInt.T2B):
                            outPinIndex[Tmp] = 4;
                            break;
                        case ((int)McInt.T2C):
                            outPinIndex[Tmp] = 5;
                            break;
                    }

                    if (outPinIndex[Tmp] < 0 || outPinIndex[Tmp] >= unitData.UnitExternalCommand[No - 1].ControlTallyOutput.TallyPins.Count)
                    {
                        return ErrorCode.PARAMETER_ERROR;
                    }

                    // Delay and port are written once per triple. With no triples they stay
                    // unchanged, and a bad later triple leaves the head and the earlier pins
                    // already set.
                    unitData.UnitExternalCommand[No - 1].Delay.TrySetValue(Delay);
                    unitData.UnitExternalCommand[No - 1].PortNumber = portNumber_before;
                    unitData.UnitExternalCommand[No - 1].ControlTallyOutput.TallyPins[outPinIndex[Tmp]].PinControl.TrySetValue(pinControl[Tmp]);
                    unitData.UnitExternalCommand[No - 1].ControlTallyOutput.TallyPins[outPinIndex[Tmp]].PalseWidth.TrySetValue(palseWidth[Tmp]);
                }
            }
            else if(portMode == PortMode.CEC)
            {
                // Both arrays have ContactMax entries, and cmd keeps 0 in any slot the message
                // does not fill.
                int[] cmd = new int[idxMax];
                int[] outputIndex = new int[idxMax];

                // In this mode the memo is stored from sr[3] as is, before the no-reply value is
                // checked.
                unitData.UnitExternalCommand[No - 1].Memo.TrySetValue(sr[3]);

                int processingNoReply;
                if (!int.TryParse(sr[4], out processingNoReply))
                {
                    return ErrorCode.PARAMETER_ERROR;
                }
                if (unitData.UnitExternalCommand[No - 1].ControlCEC.ProcessingNoReply.Range.CanSetValue(processingNoReply) == false)
                {
                    return ErrorCode.PARAMETER_ERROR;
                }


                Product product = unitData.UnitProduct;
                OutIndex = 0;
                // From sr[5] the fields alternate. Odd slots hold a wire output number, converted
                // back by ConvertToOutput. Even slots hold the command, after which OutIndex
                // advances, so sr[5] and sr[6] fill entry 0.
                for (i = 5; i <= paramMax - 1; i++)
                {
                    if (i % 2 == 1)
                    {
                        int tmpIndex;
                        if (!int.TryParse(sr[i], out tmpIndex))
                        {
                            return ErrorCode.PARAMETER_ERROR;
                        }
                        outputIndex[OutIndex] = ConvertToOutput(tmpIndex, product);
                    }
                    else
                    {
                        if (!int.TryParse(sr[i], out cmd[OutIndex]))
                        {
                            return ErrorCode.PARAMETER_ERROR;
                        }
                        OutIndex++;
                    }
                }

                unitData.UnitExternalCommand[No - 1].Delay.TrySetValue(Delay);
                unitData.UnitExternalCommand[No - 1].PortNumber = portNumber_before;
                unitData.UnitExternalCommand[No - 1].ControlCEC.ProcessingNoReply.TrySetValue(processingNoReply);

                // Each cmd[s] is written to CECOutputs[s] for every s below ContactMax, including
                // zeros for slots the message did not fill. ToList is what forces the lazy Select
                // to run.
                Enumerable.Range(0, cmd.Count()).Select(s => unitData.UnitExternalCommand[No - 1].ControlCEC.CECOutputs[s].ControlCommand.TrySetValue(cmd[s])).ToList();
            }

            return ErrorCode.NORMAL;
        }


        /// <summary>
        /// Maps a 1-based output number to its wire number for four product types. Odd outputs
        /// count up from 1 and even ones from 200, so outputs 1, 2, 3 and 4 become 1, 201, 2 and
        /// 202. Other products use the number unchanged.
        /// </summary>
        private int ConvertToCECOutputParameter(int output, Product product)
        {
            //アスキーコマンドはMSDV41UTと42UT共通となっている

            if (product is ProductMSDV41UT || product is ProductMSDV42UT)
            {
                if (output % 2 != 0)
                {
                    return ((output / 2) + 1);
                }
                else
                {
                    return ((output / 2) + 200);
                }
            }
            else if (product is ProductMSDV61U || product is ProductMSDV62U)
            {
                if (output % 2 != 0)
                {
                    return ((output / 2) + 1);
                }
                else
                {
                    return ((output / 2) + 200);
                }
            }
            else
            {
                return output;
            }
        }

        /// <summary>
        /// Inverse of ConvertToCECOutputParameter for the same product types. Values below 200 give
        /// 2p-1 and others give (p-200)*2, so 2 becomes 3 and 202 becomes 4.
        /// </summary>
        private int ConvertToOutput(int cecOutputParameter, Product product)
        {
            //アスキーコマンドはMSDV41UTと42UT共通となっている
            if (product is ProductMSDV41UT || product is ProductMSDV42UT)
            {
                if (200 > cecOutputParameter)
                {
                    return ((cecOutputParameter * 2) - 1);
                }
                else
                {
                    return ((cecOutputParameter - 200) * 2);
                }
            }
            else if (product is ProductMSDV61U || product is ProductMSDV62U)
            {
                if (200 > cecOutputParameter)
                {
                    return ((cecOutputParameter * 2) - 1);
                }
                else
                {
                    return ((cecOutputParameter - 200) * 2);
                }
            }
            else
            {
                return cecOutputParameter;
            }
        }
    }
}
