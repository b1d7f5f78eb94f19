/*
 * Groups a communication command's settings: the bit port, timing and retry values, command size,
 * the command and receive-command lists, the display flag and the delimiter. Clear, Clone and
 * TakeOver each walk the same members in the same order. TakeOver copies values into the existing
 * SettingItems objects and never replaces them, so references held elsewhere stay valid.
 */
using System.Collections.Generic;

namespace CmdEditProgram {

    //モデルの制御通信コマンドクラス
    internal class ControlCommunicationCommand : ITakeOverable<ControlCommunicationCommand> {
        public BitPort BitPort { get; private set; }
        public SettingItems Timeout { get; private set; }
        public SettingItems Retry { get; private set; }
        public SettingItems Interval { get; private set; }
        public SettingItems Retryover { get; private set; }
        public SettingItems CommandSize { get; private set; }
        public List<SettingItems> Command { get; private set; }
        public List<SettingItems> ReceiveCommand { get; private set; }
        public SettingItems DisplayFlag { get; private set; }
        public SettingItems Delimiter { get; private set; }

        /// <summary>
        /// The lists are stored as given, not copied, so the caller and this object share them.
        /// </summary>
        public ControlCommunicationCommand(BitPort bitPort, SettingItems timeout, SettingItems retry, SettingItems interval, SettingItems retryover,
                                       SettingItems commandSize, List<SettingItems> command, List<SettingItems> receiveCommand, SettingItems displayFlag
                                         , SettingItems delimiter
                                       ) {
            this.BitPort = bitPort;
            this.Timeout = timeout;
            this.Retry = retry;
            this.Interval = interval;
            this.Retryover = retryover;
            this.CommandSize = commandSize;
            this.Command = command;
            this.ReceiveCommand = receiveCommand;
            this.DisplayFlag = displayFlag;
            this.Delimiter = delimiter;
        }

        //初期値に戻す
        public void Clear() {
            // Clear resets each item in place. The lists keep their length; only the items inside
            // are cleared.
            BitPort.Clear();
            Timeout.Clear();
            Retry.Clear();
            Interval.Clear();
            Retryover.Clear();
            CommandSize.Clear();
            foreach (var com in Command) {
                com.Clear();
            }

            foreach (var com in ReceiveCommand) {
                com.Clear();
            }
            DisplayFlag.Clear();
            Delimiter.Clear();
        }



        //複製を作成する
        public ControlCommunicationCommand Clone() {
            // Each member is cloned, and fresh lists of cloned items are built. Adding, removing
            // or replacing items in the clone's lists does not touch the original's lists.
            var bitPort = this.BitPort.Clone();
            var timeout = this.Timeout.Clone();
            var retry = this.Retry.Clone();
            var interval = this.Interval.Clone();
            var retryover = this.Retryover.Clone();
            var commandSize = this.CommandSize.Clone();

            var command = new List<SettingItems>();
            foreach (SettingItems item in this.Command) {
                command.Add(item.Clone());
            }

            var receivecommand = new List<SettingItems>();
            foreach (SettingItems itemreceiveCommand in this.ReceiveCommand) {
                receivecommand.Add(itemreceiveCommand.Clone());
            }

            var displayFlag = this.DisplayFlag.Clone();
            var delimiter = this.Delimiter.Clone();

            return new ControlCommunicationCommand(bitPort, timeout, retry, interval, retryover, commandSize, command, receivecommand, displayFlag, delimiter);
        }

        /// <summary>
        /// Items are paired by index up to the shorter list. For example, with 5 commands here and
        /// 3 in the source, items 0 to 2 take over and items 3 and 4 keep their values. Extra
        /// source items are ignored. The per-item TakeOver results are discarded, and the method
        /// always returns true.
        /// </summary>
        public bool TakeOver(ControlCommunicationCommand source) {

            this.BitPort.TakeOver(source.BitPort);
            this.Timeout.TakeOver(source.Timeout);
            this.Retry.TakeOver(source.Retry);
            this.Interval.TakeOver(source.Interval);
            this.Retryover.TakeOver(source.Retryover);
            this.CommandSize.TakeOver(source.CommandSize);

            var commands = source.Command;
            for (int i = 0; i <= (this.Command.Count - 1); i++) {
                if (commands.Count > i) {
                    this.Command[i].TakeOver(commands[i]);
                }

            }

            var receiveCommands = source.ReceiveCommand;
            for (int i = 0; i <= (this.ReceiveCommand.Count - 1); i++) {
                if (receiveCommands.Count > i) {
                    this.ReceiveCommand[i].TakeOver(receiveCommands[i]);
                }
            }

            this.DisplayFlag.TakeOver(source.DisplayFlag);
            this.Delimiter.TakeOver(source.Delimiter);

            return true;

        }
    }
}
