/*
 * Handles the @GEC exchange for one external command. The send side requests a 1-based index. The
 * receive side parses the reply's index, delay, control type and memo and checks them against the
 * target ExternalCommand's ranges. It then branches on the PortMode returned by CanSetPortNumber
 * to fill the communication command, the tally pin outputs or the CEC outputs. Memo, delay and
 * port number are written last, once the branch has finished without error, and ConvertToOutput
 * maps CEC port parameters to output numbers for four specific product types.
 */
namespace CmdEditProgram
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    internal class CommandTableGetExternalCommand : ClientCommandTable<PatternGetExternalCommand>
    {
        public override string CheckCommandFormat { get; protected set; } = "@GEC";
        
        protected override void SetTableGetCommandFromUnitData()
        {
            this.TableGetCommandFromUnitData = new Dictionary<PatternGetExternalCommand, Func<object, UnitData, string>>();

            this.TableGetCommandFromUnitData.Add(PatternGetExternalCommand.SEND_DEFAULT, GetSendCommandFromUnitData);
        }

        protected override void SetTableProcessForCommand()
        {
            this.TableGetUnitDataFromCommand = new Dictionary<PatternGetExternalCommand, Func<string, object, ErrorCode>>();

            this.TableGetUnitDataFromCommand.Add(PatternGetExternalCommand.PROCESS_DEFAULT, GetUnitDataFromCommand);
        }

        public string GetSendCommandFromUnitData(object parameter, UnitData unitData)
        {
            if(unitData == null)
            {
                throw new ArgumentNullException();
            }

            int index;

            // Only a boxed int is accepted, and the index is sent without a range check; range
            // checking happens when the reply is processed.
            if(parameter is int == false)
            {
                return String.Empty;
            }
            index = Convert.ToInt32(parameter);
            return "@GEC," +
                    index.ToString();
        }

        public ErrorCode GetUnitDataFromCommand(string message, object data)
        {
            if(data == null)
            {
                return ErrorCode.UNDIFINED_ERROR;
            }
            if(data is UnitData == false)
            {
                return ErrorCode.UNDIFINED_ERROR;
            }

            UnitData unitData = (UnitData)data;
            string[] messageParameter = new string[256];
            int index;
            int parameterNumber;
            // i holds the hardware contact maximum and is used only in the Tally branch, both as
            // the size of the pin arrays and as the limit on pin entries.
            int i = unitData.UnitProduct.UnitSpecifications.HardwareSpec.ContactMax;
            int j;
            // Has one slot per reply command. In Normal mode, when the display flag equals judge,
            // it collects the positive reply numbers from the message.
            int[] numberOfDataReply =  new int[unitData.UnitProduct.UnitSpecifications.CommandEditSpec.NumberOfReplyCommand];
            int endReply;
            // judge stays 0. A display flag equal to it means the reply is described by
            // reply-command numbers, and any other value means it is described by a hex delimiter
            // in field 11.
            int judge = 0;

            parameterNumber = GeneralPurpose.StringFormat.mGetParamString(message, ref messageParameter, true);

            // The fixed layout is field 0 index, 1 delay, 2 control type and 3 memo; the fields
            // from 4 on depend on the mode.
            if(int.TryParse(messageParameter[0], out index) == false)
            {
                return ErrorCode.PARAMETER_ERROR;
            }
            if(int.TryParse(messageParameter[1], out int delayTime) == false)
            {
                return ErrorCode.PARAMETER_ERROR;
            }                    
            if(int.TryParse(messageParameter[2], out int controlType) == false)
            {
                return ErrorCode.PARAMETER_ERROR;
            }

            string memo = "";
            
            // Copies the memo one character at a time and then applies CuteSpace. Substring(l) is
            // non-empty whenever l is below the length, so every character is copied.
            for(int l = 0; l <= messageParameter[3].Length - 1; l++)
            {
                if(messageParameter[3].Substring(l) != "")
                { 
                    memo += messageParameter[3].Substring(l, 1);
                }
            }
            memo = GeneralPurpose.StringFormat.CuteSpace(memo);

            // For example, index 0, or an index one past UnitExternalCommand's count, returns
            // PARAMETER_ERROR before any data changes.
            if(index < 1 || unitData.UnitExternalCommand.Count() < index)
            {
                return ErrorCode.PARAMETER_ERROR;
            }

            ExternalCommand externalCommand = unitData.UnitExternalCommand[index - 1];

            // Memo, delay and control type are checked with CanSetValue so a bad value fails
            // before anything is written. CanSetPortNumber also returns the mode that selects the
            // branch below.
            if(externalCommand.Memo.Range.CanSetValue(memo) == false)
            {
                return ErrorCode.PARAMETER_ERROR;
            }
            if(externalCommand.Delay.Range.CanSetValue(delayTime) == false)
            {
                return ErrorCode.PARAMETER_ERROR;
            }
            if(externalCommand.CanSetPortNumber(controlType, out PortMode mode) == false)
            {
                return ErrorCode.PARAMETER_ERROR;
            }

            if (mode == PortMode.Normal)
            {
                ControlCommunicationCommand target = externalCommand.ControlCommunicationCommand;
                int commandSize;
                int timeOut;
                int retry;
                int intervalTime;
                int retryOverEnable;
                int disPlayEnable;

                // The Normal-mode layout is 4 command size, 5 command bytes as hex text, 6
                // timeout, 7 retry, 8 interval, 9 retry-over, 10 display flag, and 11 onward
                // either a delimiter or reply numbers.
                if (int.TryParse(messageParameter[4], out commandSize) == false)
                {
                    return ErrorCode.PARAMETER_ERROR;
                }
                if(int.TryParse(messageParameter[6], out timeOut) == false)
                {
                    return ErrorCode.PARAMETER_ERROR;
                }
                if (int.TryParse(messageParameter[7], out retry) == false)
                {
                    return ErrorCode.PARAMETER_ERROR;
                }
                if (int.TryParse(messageParameter[8], out intervalTime) == false)
                {
                    return ErrorCode.PARAMETER_ERROR;
                }
                if (int.TryParse(messageParameter[9], out retryOverEnable) == false)
                {
                    return ErrorCode.PARAMETER_ERROR;
                }
                if (int.TryParse(messageParameter[10], out disPlayEnable) == false)
                {
                    return ErrorCode.PARAMETER_ERROR;
                }

                // All six values are range-checked before any of them is stored, so a failure here
                // leaves the target unchanged.
                if(target.CommandSize.Range.CanSetValue(commandSize) == false)
                {
                    return ErrorCode.PARAMETER_ERROR;
                }
                if(target.Timeout.Range.CanSetValue(timeOut) == false)
                {
                    return ErrorCode.PARAMETER_ERROR;
                }
                if(target.Retry.Range.CanSetValue(retry) == false)
                {
                    return ErrorCode.PARAMETER_ERROR;
                }
                if(target.Interval.Range.CanSetValue(intervalTime) == false)
                {
                    return ErrorCode.PARAMETER_ERROR;
                }
                if(target.Retryover.Range.CanSetValue(retryOverEnable) == false)
                {
                    return ErrorCode.PARAMETER_ERROR;
                }
                if(target.DisplayFlag.Range.CanSetValue(disPlayEnable) == false)
                {
                    return ErrorCode.PARAMETER_ERROR;
                }

                // Field 5 is split into two-character chunks. Each chunk must be hex, and there
                // must be at least commandSize of them: "A0FF01" gives three bytes, which is
                // enough for a size of 3 or less.
                List<string> sendCommandData = messageParameter[5].SplitString(2);
                if (sendCommandData.Any(s => GeneralPurpose.StringFormat.IsHexString(s) == false)
                    || sendCommandData.Count < commandSize)
                {
                    return ErrorCode.PARAMETER_ERROR;
                }
                // When the display flag is non-zero, field 11 must be a hex delimiter.
                if (disPlayEnable != judge && GeneralPurpose.StringFormat.IsHexString(messageParameter[11]) == false)
                {
                    return ErrorCode.PARAMETER_ERROR;
                }
                if (disPlayEnable == judge)
                {
                    int replyCount = 0;
                    // Every field from 11 on must parse as an int. replyCount grows only for
                    // positive numbers, so listing more positive reply numbers than
                    // NumberOfReplyCommand returns PARAMETER_ERROR, while any number of zeros is
                    // allowed.
                    for (int l = 11; l <= parameterNumber - 1; l++)
                    {
                        if (int.TryParse(messageParameter[l], out int replyNumber) == false
                            || (0 < replyNumber && numberOfDataReply.Length <= replyCount++))
                        {
                            return ErrorCode.PARAMETER_ERROR;
                        }
                    }
                }
                // Writing starts here, after all the checks. The results of TrySetValue are not
                // checked, so the checks above are what keep the stored values in range.
                target.CommandSize.TrySetValue(commandSize);
                
                // 送信コマンドのコンバート
                List<int> sendCommand = sendCommandData.Select(s => Convert.ToInt32(s, 16)).ToList();

                // Only the first CommandSize bytes are copied into Command, and extra bytes in
                // field 5 are ignored.
                if (0 < target.CommandSize.Value)
                {
                    for (int k = 0; k <= target.CommandSize.Value - 1; k++)
                    {
                        target.Command[k].TrySetValue(sendCommand[k]);
                    }
                }
                target.Timeout.TrySetValue(timeOut);
                target.Retry.TrySetValue(retry);
                target.Interval.TrySetValue(intervalTime);
                target.Retryover.TrySetValue(retryOverEnable);
                target.DisplayFlag.TrySetValue(disPlayEnable);

                if (target.DisplayFlag.Value == judge)
                {
                    List<SettingItems> replyCommand = target.ReceiveCommand;

                    endReply = 0;
                    for(int l =11;l<= parameterNumber - 1;l++)
                    {
                        // Collects the positive reply numbers in order and skips zeros.
                        if(0 < Convert.ToInt32(messageParameter[l]))
                        {
                            numberOfDataReply[endReply] = Convert.ToInt32(messageParameter[l]);
                            endReply++;
                        }
                    }
                    // Each reply-command slot is set to 1 if its 1-based number was listed and to
                    // 0 otherwise, so numbers 2 and 4 set ReceiveCommand[1] and [3]. Unfilled
                    // array entries stay 0, which never matches a 1-based number.
                    for(int l = 0; l<= replyCommand.Count - 1; l++)
                    {
                        int num = l + 1;
                        target.ReceiveCommand[l].TrySetValue(
                            numberOfDataReply.Contains(num) ? 1 : 0);
                    }                            
                }
                else
                {
                    // Field 11 is parsed in base 16 as the delimiter value.
                    int replyDelimiter = Convert.ToInt32(messageParameter[11], 16);
                    target.Delimiter.TrySetValue(replyDelimiter);
                }
            }
            else if (mode == PortMode.Tally)
            {
                var _ = unitData.UnitExternalCommand[index - 1];
                ControlTallyOutput controlTallyOutput = unitData.UnitExternalCommand[index - 1].ControlTallyOutput;
                // The tally arrays have one entry per contact, and the loop below rejects more
                // than ContactMax triples.
                int[] pinOut = new int[i];
                int[] pinControl = new int[i];
                int[] pasWait = new int[i];

                for (int k = 0; k < i- 1; k++)
                {
                    pinOut[k] = 0;
                    pinControl[k] = 0;
                    pasWait[k] = 0;
                }

                // The rest of the message is read as (pin, control, pulse width) triples starting
                // at field 4, because j is incremented before each read. For example, 10 fields
                // give (10-3)/3 = 2 triples, read from fields 4-6 and 7-9.
                parameterNumber = parameterNumber - 3;
                j = 3;
                for (int l = 0; l <= parameterNumber / 3 - 1; l++)
                {
                    // Pins from earlier triples are already written when a later triple fails.
                    // Memo, delay and port number are then left unchanged. Convert.ToInt32 throws
                    // FormatException on a non-numeric field rather than returning
                    // PARAMETER_ERROR.
                    if (i <= l)
                    {
                        return ErrorCode.PARAMETER_ERROR;
                    }
                    j++;
                    pinOut[l] = Convert.ToInt32(messageParameter[j]);
                    j++;
                    pinControl[l] = Convert.ToInt32(messageParameter[j]);
                    j++;
                    pasWait[l] = Convert.ToInt32(messageParameter[j]);
                    
                    // When every tally pin is a ContactClosurePin, the pin number is 1-based and
                    // used directly, so pin 3 writes TallyPins[2].
                    if (controlTallyOutput.TallyPins.All(s => s is ContactClosurePin))
                    {
                        if (pinOut[l] < 1 || controlTallyOutput.TallyPins.Count() < pinOut[l])
                        {
                            return ErrorCode.PARAMETER_ERROR;
                        }
                        var controller = controlTallyOutput.TallyPins[pinOut[l] - 1] as ContactClosurePin;
                        controller.PinControl.TrySetValue(pinControl[l]);
                        controller.PalseWidth.TrySetValue(pasWait[l]);
                    }
                    else
                    {
                        // Otherwise pin numbers 22, 23, 24, 47, 48 and 49 map to indexes 0 to 5.
                        // Any other number is used unchanged as a 0-based index and must fall
                        // inside TallyPins.
                        switch (pinOut[l])
                        {
                            case 22:
                                pinOut[l] = 0;
                                break;
                            case 23:
                                pinOut[l] = 1;
                                break;
                            case 24:
                                pinOut[l] = 2;
                                break;
                            case 47:
                                pinOut[l] = 3;
                                break;
                            case 48:
                                pinOut[l] = 4;
                                break;
                            case 49:
                                pinOut[l] = 5;
                                break;
                        }
                        if (pinOut[l] < 0 || controlTallyOutput.TallyPins.Count() <= pinOut[l])
                        {
                            return ErrorCode.PARAMETER_ERROR;
                        }
                        controlTallyOutput.TallyPins[pinOut[l]].PinControl.TrySetValue(pinControl[l]);
                        controlTallyOutput.TallyPins[pinOut[l]].PalseWidth.TrySetValue(pasWait[l]);
                    }
                }
            }
            else if (mode == PortMode.CEC)
            {
                ControlCEC controlCEC = unitData.UnitExternalCommand[index - 1].ControlCEC;
                List<int> cecOutputPortNumber;
                List<int> controlCommand;
                int processingNumberWhenNoReply;
                int numberOf;

                cecOutputPortNumber = new List<int>();
                controlCommand = new List<int>();
                // The CEC layout is field 4 as the no-reply processing number, followed from field
                // 5 by pairs of an output port (odd field) and a control command (even field).
                if(int.TryParse(messageParameter[4], out processingNumberWhenNoReply) == false)
                {
                    return ErrorCode.PARAMETER_ERROR;
                }
                if (controlCEC.ProcessingNoReply.Range.CanSetValue(processingNumberWhenNoReply) == false)
                {
                    return ErrorCode.PARAMETER_ERROR;
                }

                Product product = unitData.UnitProduct;
                numberOf = 0;

                // numberOf counts only control commands. A trailing port field with no command
                // adds an extra port entry that Take(numberOf) leaves out of the check and the
                // write loop never reaches.
                for (int l = 5; l <= parameterNumber - 1; l++)
                {
                    if (l % 2 == 1)
                    {
                        int parameter = Convert.ToInt32(messageParameter[l]);
                        int output = ConvertToOutput(parameter, product);
                        cecOutputPortNumber.Add(output);
                        
                    }
                    else
                    {
                        controlCommand.Add(Convert.ToInt32(messageParameter[l]));
                        numberOf = numberOf + 1;
                    }
                }
                // All output numbers are checked against CECOutputs before Clear runs, so a bad
                // port leaves the CEC settings as they were.
                if (cecOutputPortNumber.Take(numberOf).Any(o => o < 1 || controlCEC.CECOutputs.Count() < o))
                {
                    return ErrorCode.PARAMETER_ERROR;
                }
                // Clear is called before the no-reply number and the listed outputs are written.
                controlCEC.Clear();
                controlCEC.ProcessingNoReply.TrySetValue(processingNumberWhenNoReply);

                for (int l = 0; l <= numberOf - 1; l++)
                {
                    int cecOutputIndex = cecOutputPortNumber[l] - 1;
                    if (cecOutputIndex < 0 || controlCEC.CECOutputs.Count() <= cecOutputIndex)
                    {
                        return ErrorCode.PARAMETER_ERROR;
                    }
                    controlCEC.CECOutputs[cecOutputIndex].ControlCommand.TrySetValue(controlCommand[l]);
                }
            }

            // These shared fields are stored only after the mode branch finishes without error. A
            // mode other than Normal, Tally or CEC comes straight here.
            externalCommand.Memo.TrySetValue(memo);
            externalCommand.Delay.TrySetValue(delayTime);
            externalCommand.PortNumber = controlType;

            return ErrorCode.NORMAL;
        }

        /// <summary>
        /// For the four product types tested here, a parameter below 200 maps to the odd output
        /// 2n-1, and a parameter of 200 or more maps to the even output 2(n-200): 3 gives 5 and 203
        /// gives 6. For other products the parameter is returned unchanged.
        /// </summary>
        int ConvertToOutput(int cecOutputParameter, Product product)
        {
            if (product is ProductMSDV41UT || product is ProductMSDV42UT)
            {
                if (200 > cecOutputParameter) 
                {
                    return cecOutputParameter * 2 - 1;
                }
                else
                {
                    return (cecOutputParameter - 200) * 2;
                }
            }
            if (product is ProductMSDV61U || product is ProductMSDV62U)
            {
                if (200 > cecOutputParameter)
                {
                    return cecOutputParameter * 2 - 1;
                }
                else
                {
                    return (cecOutputParameter - 200) * 2;
                }
            }
            return cecOutputParameter;
        }
    }
}
