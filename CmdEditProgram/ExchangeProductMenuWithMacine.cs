/*
 * Drives a list of SettingCommand entries through a CommandClient. Each entry is turned into a
 * command string built from UnitData, sent, and its reply collected as a MessageLog. The Get
 * overloads take each entry's GetClientAppSideCommandInfo and the Set overloads its
 * SetCommandInformation. All of them go through SendUnitData, which, depending on ExchangeMode,
 * classifies error replies through CheckErrorCommand and may write reply data back into the
 * UnitData. Every loop stops at the first log whose ErrorCode is not NORMAL, so when an exchange
 * fails, the returned list ends with that failing log.
 */
using System;
using System.Collections.Generic;

namespace CmdEditProgram
{
    class ExchangeProductMenuWithMacine
    {
        #region "プロパティ"

        /// <summary>
        /// 機器に対してデータの入力、出力をする為のクライアント機能を取得、または設定する
        /// </summary>
        private CommandClient CommandClient { get; set; }

        /// <summary>
        /// 送信できるデータと受信結果の情報を格納したオブジェクトのリストを取得、または設定する
        /// </summary>
        private List<SettingCommand> SettingCommandList { get; set; }

        private Action<ErrorCode> UpdateErrorMessage { get; set; }

        #endregion

        #region "公開メソッド"

        /// <summary>
        /// ExchangeProductMenuWithMacineクラスのインスタンスを初期化する
        /// </summary>
        public ExchangeProductMenuWithMacine(List<SettingCommand> settingCommandList, CommandClient commandClient)
        {
            this.SettingCommandList = settingCommandList;
            this.CommandClient = commandClient;
        }

        /// <summary>
        /// Sends every index in each entry's IndexRange, Start through Last inclusive, in list
        /// order. Example: two entries with ranges 0..2 and 0..1 give up to five exchanges. If the
        /// second entry fails at index 0, four logs are returned: three successes and the failure.
        /// </summary>
        public List<MessageLog> GetProductMenu(UnitData unitData, ExchangeMode mode)
        {
            var transmitAndReceiveMessageLogs = new List<MessageLog>();

            foreach (var commandInformation in this.SettingCommandList)
            {
                var clientDataInfo = commandInformation.GetClientAppSideCommandInfo;
                for (var index = clientDataInfo.IndexRange.Start; index <= clientDataInfo.IndexRange.Last; ++index)
                {
                    var commandLog = this.SendUnitData(unitData, clientDataInfo, index, mode);
                    transmitAndReceiveMessageLogs.Add(commandLog);
                    if (commandLog.ErrorCode == ErrorCode.NORMAL)
                        continue;

                    return transmitAndReceiveMessageLogs;
                }
            }

            return transmitAndReceiveMessageLogs;
        }

        /// <summary>
        /// Same loop as the range overload, but one exchange per entry using the given index for
        /// every entry; IndexRange is ignored.
        /// </summary>
        public List<MessageLog> GetProductMenu(UnitData unitData, int index, ExchangeMode mode)
        {
            var transmitAndReceiveMessageLogs = new List<MessageLog>();
            foreach (var commandInformation in this.SettingCommandList)
            {
                var clientDataInfo = commandInformation.GetClientAppSideCommandInfo;
                var commandLog = this.SendUnitData(unitData, clientDataInfo, index, mode);
                transmitAndReceiveMessageLogs.Add(commandLog);
                if (commandLog.ErrorCode == ErrorCode.NORMAL)
                    continue;

                return transmitAndReceiveMessageLogs;
            }

            return transmitAndReceiveMessageLogs;
        }

        /// <summary>
        /// Write-side counterpart of the range overload of GetProductMenu, with the same loop and
        /// stop-on-error rule; the command information comes from SetCommandInformation.
        /// </summary>
        public List<MessageLog> SetProductMenu(UnitData unitData, ExchangeMode mode)
        {
            var transmitAndReceiveMessageLogs = new List<MessageLog>();

            foreach (var commandInformation in this.SettingCommandList)
            {
                var clientDataInfo = commandInformation.SetCommandInformation;
                for (var index = clientDataInfo.IndexRange.Start; index <= clientDataInfo.IndexRange.Last; ++index)
                {
                    var commandLog = this.SendUnitData(unitData, clientDataInfo, index, mode);
                    transmitAndReceiveMessageLogs.Add(commandLog);
                    if (commandLog.ErrorCode == ErrorCode.NORMAL)
                        continue;

                    return transmitAndReceiveMessageLogs;
                }
            }

            return transmitAndReceiveMessageLogs;
        }

        /// <summary>
        /// Single-index write-side counterpart: one exchange per entry, stopping after the first
        /// non-NORMAL log.
        /// </summary>
        public List<MessageLog> SetProductMenu(UnitData unitData, int index, ExchangeMode mode)
        {
            var transmitAndReceiveMessageLogs = new List<MessageLog>();

            foreach (var commandInformation in this.SettingCommandList)
            {
                var clientDataInfo = commandInformation.SetCommandInformation;
                var commandLog = this.SendUnitData(unitData, clientDataInfo, index, mode);
                transmitAndReceiveMessageLogs.Add(commandLog);
                if (commandLog.ErrorCode == ErrorCode.NORMAL)
                    continue;

                return transmitAndReceiveMessageLogs;
            }

            return transmitAndReceiveMessageLogs;
        }

        #endregion

        #region "非公開メソッド"

        /// <summary>
        /// Builds the command text from unitData at index, sends it, and post-processes the reply
        /// according to mode. Any exception from building, sending or parsing is printed to the
        /// console and replaced by a newly constructed MessageLog, so it never reaches the caller.
        /// </summary>
        private MessageLog SendUnitData(UnitData unitData, ClientAppSideCommandInfo commandInformation, int index, ExchangeMode mode)
        {
            try
            {
                var toSendCommandStr = commandInformation.ToSendCommandFromMenuData(index, unitData);
                var receiveMessageLog = this.CommandClient.SendCommand(toSendCommandStr);

                switch (mode)
                {
                    case ExchangeMode.SendAndChecked:			//テストモード
                        {
                            // A reply equal to CompareCommandFormat counts as the expected
                            // acknowledgement. Anything else is scanned for ERR codes, and a
                            // recognised code overwrites the log's ErrorCode.
                            if (receiveMessageLog.Message != commandInformation.CompareCommandFormat)
                                this.CheckErrorCommand(receiveMessageLog);

                            break;
                        }

                    case ExchangeMode.UpDateUnitData:			//保存モード
                        {
                            if (receiveMessageLog.Message != commandInformation.CompareCommandFormat)
                                this.CheckErrorCommand(receiveMessageLog);

                            // Menu data is updated only while the log is still NORMAL, so a reply
                            // classified by CheckErrorCommand leaves unitData unchanged.
                            if (receiveMessageLog.ErrorCode == ErrorCode.NORMAL)
                                commandInformation.ToMenuDataFromReceiveCommand(receiveMessageLog.Message, unitData);

                            break;
                        }

                    // The reply is returned unexamined; its ErrorCode is whatever the client set.
                    case ExchangeMode.SendOnly:					//転送のみ
                        {
                            break;
                        }
                }
                
                return receiveMessageLog;
            }
            catch (Exception err)
            {
                System.Console.WriteLine(err.Message);
                return new MessageLog();
            }
        }

        /// <summary>
        /// Maps the first matching "ERR,n" text in the reply to an ErrorCode on the same log.
        /// Checks run in the order written and return at the first hit. A reply containing none of
        /// the listed codes keeps its existing ErrorCode.
        /// </summary>
        private void CheckErrorCommand(MessageLog messageLog)
        {
            var msg = messageLog.Message;

            // The lookahead keeps "ERR,1" from matching "ERR,10" through "ERR,14", which are
            // handled further down. For example, "@ERR,12" skips this branch and is caught by the
            // ERR,12 check.
            if (System.Text.RegularExpressions.Regex.IsMatch(msg, @"ERR,1(?!\d)"))
            {
                messageLog.ErrorCode = ErrorCode.PARAMETER_ERROR;
                return;
            }
            if (msg.IndexOf("ERR,2") != -1)
            {
                messageLog.ErrorCode = ErrorCode.UNDEFINED_COMMAND;
                return;
            }
            if (msg.IndexOf("ERR,3") != -1)
            {
                messageLog.ErrorCode = ErrorCode.UNAVAILABLE_COMMAND;
                return;
            }
            if (msg.IndexOf("ERR,5") != -1)
            {
                messageLog.ErrorCode = ErrorCode.UNREGISTERED_COMMAND;
                return;
            }
            if (msg.IndexOf("ERR,6") != -1)
            {
                messageLog.ErrorCode = ErrorCode.DURING_EXECUTION_COMMMAND;
                return;
            }
            if (msg.IndexOf("ERR,7") != -1)
            {
                messageLog.ErrorCode = ErrorCode.FAILED_AUTOMATIC_MEASUREMENT;
                return;
            }
            if (msg.IndexOf("ERR,8") != -1)
            {
                messageLog.ErrorCode = ErrorCode.FAILED_LOADING_EDID;
                return;
            }
            if (msg.IndexOf("ERR,10") != -1)
            {
                messageLog.ErrorCode = ErrorCode.STOP_CONDITION;
                return;
            }
            if (msg.IndexOf("ERR,11") != -1)
            {
                messageLog.ErrorCode = ErrorCode.RETRY_OVER;
                return;
            }

            if (msg.IndexOf("ERR,12") != -1)
            {
                messageLog.ErrorCode = ErrorCode.PJLink_PASSWORD_DIDNOT_MATCH;
                return;
            }

            if (msg.IndexOf("ERR,13") != -1)
            {
                messageLog.ErrorCode = ErrorCode.RESERVERD_MEMORY_SIZE_IN_CAPTUREING;
                return;
            }

            if (msg.IndexOf("ERR,14") != -1)
            {
                messageLog.ErrorCode = ErrorCode.FAILED_CAPTUREING;
                return;
            }
        }

        private void UpdateError(ErrorCode errorCode)
        {
            if (this.UpdateErrorMessage == null)
                return;

            this.UpdateErrorMessage(errorCode);
        }

        #endregion
    }
}
