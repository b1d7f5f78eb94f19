/*
 * Holds one reply command: memo, judge condition, command size, a list of command bytes and a list
 * of mask bytes. Clear resets each item in place, and Clone builds new lists of cloned items.
 * TakeOver copies from another reply command item by item.
 */
using System.Collections.Generic;

namespace CmdEditProgram
{
    internal class ReplyCommand : ITakeOverable<ReplyCommand>
    {
        /// <summary>該当外部コマンドメモです。</summary>
        public SettingItemsString Memo { get; set; }

        /// <summary>条件2mask別返答条件です。</summary>
        public SettingItems Judge { get; set; }

        /// <summary>コマンドサイズを表します。</summary>
        public SettingItems CommandSize { get; set; }

        /// <summary>返信コマンド（ビットパターン）です。</summary>
        public List<SettingItems> Command { get; set; }

        /// <summary>返信コマンド条件別マスクデータ（8 ～ 1byte目）です。</summary>
        public List<SettingItems> MaskData { get; set; }

        /// <summary>
        /// The lists are stored as given, with no copying and no null checks.
        /// </summary>
        public ReplyCommand(SettingItemsString memo, SettingItems judge, SettingItems commandSize, List<SettingItems> command, List<SettingItems> maskData)
        {
            this.Memo = memo;
            this.Judge = judge;
            this.CommandSize = commandSize;
            this.Command = command;
            this.MaskData = maskData;
        }

        public void Clear()
        {
            this.Memo.Clear();
            this.Judge.Clear();
            this.CommandSize.Clear();

            // Items are cleared in place, so the list lengths stay the same.
            foreach (SettingItems BitItem in this.Command)
            {
                BitItem.Clear();
            }

            foreach (SettingItems BitItem in this.MaskData)
            {
                BitItem.Clear();
            }
        }
        public ReplyCommand Clone()
        {
            List<SettingItems> commands = new List<SettingItems>();
            foreach (SettingItems BitItem in this.Command)
            {
                commands.Add(BitItem.Clone());
            }
            List<SettingItems> masks = new List<SettingItems>();
            foreach (SettingItems BitItem in this.MaskData)
            {
                masks.Add(BitItem.Clone());
            }
            // The copy gets new lists, so adding or removing items in it does not change this
            // instance's lists.
            return new ReplyCommand(this.Memo.Clone(), this.Judge.Clone() ,this.CommandSize.Clone(), commands, masks);
        }

        public bool TakeOver(ReplyCommand source)
        {
            this.Memo.IfCanTakeOver(source.Memo);
            this.Judge.IfCanTakeOver(source.Judge);
            this.CommandSize.IfCanTakeOver(source.CommandSize);

            List<SettingItems> commands = source.Command;
            // Copies by position up to the shorter of the two lists, and this list's length does
            // not change. With 8 items here and 5 in the source, the first 5 are taken over and
            // the last 3 keep their values.
            for (int i = 0; i <= this.Command.Count - 1; i++)
            {
                if (commands.Count > i)
                {
                    this.Command[i].IfCanTakeOver(commands[i]);
                }
            }

            List<SettingItems> masks = source.MaskData;
            for (int i = 0; i <= this.MaskData.Count - 1; i++)
            {
                if (masks.Count > i)
                {
                    this.MaskData[i].IfCanTakeOver(masks[i]);
                }
            }
            // Returns true regardless of what the individual take-over calls did.
            return true;
        }
    }
}
