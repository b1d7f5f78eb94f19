/*
 * Reports the settings of one external command slot. GetUnitDataFromCommand only validates the
 * request, which must be exactly one integer from 1 to NumberOfExternalCommand.
 * GetReceiveCommandFromUnitData reads the slot at index number-1 and starts the reply with the
 * number, delay and port. It then adds fields chosen by the slot's PortMode: serial command
 * settings for Normal, six pin triples for Tally, and numbered command values for CEC. A slot in
 * any other mode gets only the shared fields.
 */
using GeneralPurpose;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CmdEditProgram
{
    internal class ServerCommandTableGetExternalCommand : ServerCommandTable<PatternGetExternalCommand>
    {
        protected override void SetTableProcessForCommand()
        {
            // 外部コマンド取得パターンの実装時はここに記載

            // 処理パターン追加
            this.TableGetUnitDataFromCommand1 = new Dictionary<PatternGetExternalCommand, Func<string, UnitData, ErrorCode>>();
            Func<string, UnitData, ErrorCode> func = this.GetUnitDataFromCommand;
            this.TableGetUnitDataFromCommand1.Add(PatternGetExternalCommand.PROCESS_DEFAULT, func);

        }

        protected override void SetTableGetReceiveCommandFromUnitData()
        {
            // 外部コマンド取得パターンの実装時はここに記載

            // 処理パターン追加
            this.TableGetReceiveCommandFromUnitData1 = new Dictionary<PatternGetExternalCommand, Func<string, UnitData, string>>();
            Func<string, UnitData, string> func = this.GetReceiveCommandFromUnitData;
            this.TableGetReceiveCommandFromUnitData1.Add(PatternGetExternalCommand.RETURN_DEFAULT, func);

        }

        public ErrorCode GetUnitDataFromCommand(string message, UnitData unitData)
        {
            string[] strArray = new string[128];
            int num = StringFormat.mGetParamString(message, ref strArray);
            // No parameters and several parameters are both rejected.
            if (num != 1)
            {
                return ErrorCode.PARAMETER_ERROR;
            }


            int num1;
            if (!int.TryParse(strArray[0], out num1))
            {
                return ErrorCode.PARAMETER_ERROR;
            }
            int numberOfExternalCommand = unitData.UnitProduct.UnitSpecifications.CommandEditSpec.NumberOfExternalCommand;
            // The number is 1-based, so with NumberOfExternalCommand 8 only 1 through 8 pass.
            if (num1 < 1 || numberOfExternalCommand < num1)
            {
                return ErrorCode.PARAMETER_ERROR;
            }

            return ErrorCode.NORMAL;
        }


        public string GetReceiveCommandFromUnitData(string sendCommand, UnitData unitData)
        {
            string receiveCommand = "@GEC,";

            // パラメータ解析
            string[] receiveSeparateStrings = new string[128];
            int paramCount = StringFormat.mGetParamString(sendCommand, ref receiveSeparateStrings);
            // Convert.ToInt32 throws on text that is not an integer instead of returning an error
            // reply. commandIndex is the 0-based slot.
            int commandNo = Convert.ToInt32(receiveSeparateStrings[0]);
            int commandIndex = commandNo - 1;
            // 返り値生成
            receiveCommand += commandNo.ToString();
            string delay = unitData.UnitExternalCommand[commandIndex].Delay.Value.ToString();
            string portNumber = unitData.UnitExternalCommand[commandIndex].PortNumber.ToString();
            receiveCommand += "," + delay;
            receiveCommand += "," + portNumber;
            // At most one mode branch runs and adds its fields after the port.
            if (unitData.UnitExternalCommand[commandIndex].PortMode == PortMode.Normal)
            {
                ControlCommunicationCommand cccData = unitData.UnitExternalCommand[commandIndex].ControlCommunicationCommand;
                string comName = unitData.UnitExternalCommand[commandIndex].Memo.Value;
                // After the port, Normal mode sends the name, command size, hex bytes, timeout,
                // retry, interval, retry-over and display flag. These are followed by either the
                // receive numbers or the delimiter.
                string commandSize = unitData.UnitExternalCommand[commandIndex].ControlCommunicationCommand.CommandSize.Value.ToString();
                receiveCommand += "," + comName;
                receiveCommand += "," + commandSize;


                // 各値を文字列に変換
                string command = String.Join("", cccData.Command.Take(cccData.CommandSize.Value).Select(s => s.Value.ToString("X2")));
                receiveCommand += "," + command;
                string timeOut = cccData.Timeout.Value.ToString();
                string retry = cccData.Retry.Value.ToString();
                string interval = cccData.Interval.Value.ToString();
                string retryOver = cccData.Retryover.Value.ToString();
                int displayFlag = cccData.DisplayFlag.Value;
                receiveCommand += "," + timeOut;
                receiveCommand += "," + retry;
                receiveCommand += "," + interval;
                receiveCommand += "," + retryOver;
                receiveCommand += "," + displayFlag.ToString();
                if (displayFlag == 0)
                {
                    // With flag 0, each nonzero ReceiveCommand entry adds its 1-based position and
                    // each zero entry adds nothing. Entries [0,1,1] add ",2,3", and all zeros add
                    // nothing.
                    receiveCommand += string.Concat(cccData.ReceiveCommand.Select((s, n) => s.Value == 0 ? "" : "," + (n + 1).ToString()));
                }
                else
                {
                    // With any other flag, the delimiter is sent as two uppercase hex digits, so
                    // 13 becomes "0D".
                    receiveCommand += "," + cccData.Delimiter.Value.ToString("X2");
                }
            }
            else if (unitData.UnitExternalCommand[commandIndex].PortMode == PortMode.Tally)
            {
                // 名称
                string name = unitData.UnitExternalCommand[commandIndex].Memo.Value;
                receiveCommand += "," + name;
                // The six fixed pin numbers are written in TallyPins index order 0 to 5. This is
                // the same pin-to-index pairing that ServerCommandTableSetExternalCommand uses
                // when storing pins.
                for (int param = 0; param <= 5; param++)
                {
                    string pinNoStr = "0";
                    switch (param)
                    {
                        case 0:
                            pinNoStr = "22";
                            break;
                        case 1:
                            pinNoStr = "23";
                            break;
                        case 2:
                            pinNoStr = "24";
                            break;
                        case 3:
                            pinNoStr = "47";
                            break;
                        case 4:
                            pinNoStr = "48";
                            break;
                        case 5:
                            pinNoStr = "49";
                            break;
                        default:
                            pinNoStr = "49";
                            break;
                    }

                    // Each pin adds three fields: pin number, PinControl value and PalseWidth
                    // value.
                    string pinValueStr = unitData.UnitExternalCommand[commandIndex].ControlTallyOutput.TallyPins[param].PinControl.Value.ToString();
                    string palseStr = unitData.UnitExternalCommand[commandIndex].ControlTallyOutput.TallyPins[param].PalseWidth.Value.ToString();
                    receiveCommand += "," + pinNoStr;
                    receiveCommand += "," + pinValueStr;
                    receiveCommand += "," + palseStr;
                }
            }
            else if (unitData.UnitExternalCommand[commandIndex].PortMode == PortMode.CEC)
            {
                // 名称
                string name = unitData.UnitExternalCommand[commandIndex].Memo.Value;
                // ProcessingNoReply follows the name, and then one pair comes for each CEC output.
                string noProc = unitData.UnitExternalCommand[commandIndex].ControlCEC.ProcessingNoReply.Value.ToString();
                receiveCommand += "," + name;
                receiveCommand += "," + noProc;
                // Outputs are read from index 0 but numbered from 1 in the reply, so
                // NumberOfCECCommand 3 adds ",1,c,2,c,3,c".
                for (int num1 = 0; num1 <= unitData.UnitProduct.UnitSpecifications.CommandEditSpec.NumberOfCECCommand - 1; num1++)
                {
                    int num2 = num1 + 1;
                    string no = num2.ToString();
                    string cmdStr = unitData.UnitExternalCommand[commandIndex].ControlCEC.CECOutputs[num1].ControlCommand.Value.ToString();
                    receiveCommand += "," + no;
                    receiveCommand += "," + cmdStr;
                }
            }


            // 返り値を返す
            return receiveCommand;
        }

        public override string CheckCommandFormat { get; protected set; } = "@GEC";
    }
}
