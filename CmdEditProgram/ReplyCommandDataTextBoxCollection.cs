/*
 * The thirty byte slots of a command or mask panel as one unit. It remembers the slot that last
 * got the focus (SelectedTextBox), writes template keys into it and moves on to the next slot,
 * fills the slots from a pattern, and checks, saves, shows or clears all slots together. Any slot
 * edit raises CollectionUpDated with the slot as sender; a focus change raises SelectChanged.
 * While a whole pattern is filled in or cleared, no slot is selected, so a panel that grows its
 * size to the selected slot leaves the size it was given.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CmdEditProgram
{
    public class ReplyCommandDataTextBoxCollection
    {
        private List<ReplyCommandDataTextBox> Items { get; set; }

        public ReplyCommandDataTextBox SelectedTextBox { get; private set; }

        public event EventHandler CollectionUpDated;

        public event EventHandler SelectChanged;

        public ReplyCommandDataTextBoxCollection(IEnumerable<ReplyCommandDataTextBox> textBoxes)
        {
            this.Items = textBoxes.OrderBy(s => s.Number).ToList();
            foreach (var item in this.Items)
            {
                item.Updated += this.ItemUpdated;
                item.Selected += this.ItemSelected;
            }
        }

        public bool CanSave()
        {
            return this.Items.All(s => s.CanSave());
        }

        public void Save()
        {
            foreach (var item in this.Items)
            {
                item.Save();
            }
        }

        public void UpdateDisplay()
        {
            this.SelectedTextBox = null;
            foreach (var item in this.Items)
            {
                item.UpdateDisplay();
            }
        }

        public void Clear()
        {
            this.SelectedTextBox = null;
            foreach (var item in this.Items)
            {
                item.Clear();
            }
        }

        /// <summary>
        /// Writes the key into the selected slot (the first one when none is selected) and selects
        /// the next slot; after the last slot the key goes nowhere.
        /// </summary>
        public void InputKey(int data)
        {
            var target = this.SelectedTextBox ?? this.Items.FirstOrDefault();
            if (target == null)
            {
                return;
            }
            this.SelectedTextBox = target;
            target.Input(data);
            int next = this.Items.IndexOf(target) + 1;
            if (next < this.Items.Count)
            {
                this.SelectedTextBox = this.Items[next];
            }
        }

        /// <summary>
        /// Slots 1 to dataSize take the pattern's bytes; the others are emptied.
        /// </summary>
        public void InputData(int[] commandData, int dataSize)
        {
            this.SelectedTextBox = null;
            for (int i = 0; i < this.Items.Count; i++)
            {
                if (i < dataSize && commandData != null && i < commandData.Length)
                {
                    this.Items[i].Input(commandData[i]);
                }
                else
                {
                    this.Items[i].Clear();
                }
            }
        }

        private void ItemUpdated(object sender, EventArgs e)
        {
            this.CollectionUpDated?.Invoke(sender, e);
        }

        private void ItemSelected(object sender, EventArgs e)
        {
            this.SelectedTextBox = (ReplyCommandDataTextBox)sender;
            this.SelectChanged?.Invoke(this, e);
        }
    }
}
