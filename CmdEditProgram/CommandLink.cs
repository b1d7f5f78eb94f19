/*
 * Holds one command link: identity fields set at construction (name, visibility, ID,
 * execution-condition info) and editable state (toggle, startup status, link bit data). Clear
 * resets only the editable state, and Clone copies everything with a fresh LinkData list. TakeOver
 * pulls the editable state from another link while keeping this link's identity.
 */
using System.Collections.Generic;

namespace CmdEditProgram
{
    internal class CommandLink : ITakeOverable<CommandLink>
    {
        /// <summary>コマンドリンクの実行条件情報を持っているクラスです。</summary>
        public ExecutionConditionInfo ExecutionConditionInfo { get; private set; }

        /// <summary>コマンドリンクの名称です。</summary>
        public string Name { get; private set; }

        /// <summary>コマンドリンクの可視性を表します。2は常に表示、1はシステム権限、0は非表示です。</summary>
        public int Visible { get; private set; }

        /// <summary>コマンドリンクのトグル機能の有効性を表します。1が有効、0が無効です。</summary>
        public int Toggle { get; set; }

        /// <summary>コマンドリンクのトグル機能の有効性を表します。1が起動されている、0が起動されていない状態を表します。</summary>
        public int StartupStatus { get; set; }

        /// <summary>コマンドリンクのID番号を表します。</summary>
        public int ID { get; private set; }

        /// <summary>コマンドリンクの（9バイト * 最大5）分のビットデータです。</summary>
        public List<int> LinkData { get; set; }
        public CommandLink(string name, ExecutionConditionInfo info, int visible, int id)
        {
            this.Name = name;
            this.ExecutionConditionInfo = info;
            this.Visible = visible;
            this.ID = id;
            this.LinkData = new List<int>();
        }

        public void Clear()
        {
            this.Toggle = 0;
            this.StartupStatus = 0;
            this.LinkData = new List<int>();
        }

        public CommandLink Clone()
        {
            // The new LinkData list holds the same values but is a separate list, so adding to or
            // removing from the copy's list does not affect this one. ExecutionConditionInfo is
            // the same reference in both.
            return new CommandLink(this.Name, this.ExecutionConditionInfo , this.Visible, this.ID){Toggle = this.Toggle, StartupStatus = this.StartupStatus, LinkData = new List<int>(this.LinkData) };
        }

        public bool TakeOver(CommandLink copySource)
        {
            this.LinkData = new List<int>(copySource.LinkData);
            this.StartupStatus = copySource.StartupStatus;

            // A toggle already enabled here (1) is kept; otherwise the source's value is taken.
            // This 1 with source 0 stays 1, and this 0 with source 1 becomes 1.
            if (this.Toggle != 1)
                this.Toggle = copySource.Toggle;
            return true;
        }
    }
}
