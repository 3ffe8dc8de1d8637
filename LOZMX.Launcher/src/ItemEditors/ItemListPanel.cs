/*
 * Builds a one-row table of button-style check boxes from Items and Tips, and reads or writes
 * their checked states as an integer bit mask. Rebuild must run after Items, Tips and the colours
 * are set and before SetAsInt or GetAsInt, because those find the toggles as the children of the
 * panel's first control. Checking a toggle repaints it in ColorYes, and clearing it repaints it in
 * ColorNo.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace LOZMX.Launcher.ItemEditors
{
    /// <summary>
    /// A row of toggle buttons, one per item, each with the tip at the same position. Read and
    /// set as a bit mask: bit n is item n.
    /// </summary>
    public class ItemListPanel : Panel
    {
        private ToolTip _toolTip = new ToolTip();

        public Color ColorNo { get; set; }
        public Color ColorYes { get; set; }
        public Collection<string> Items { get; set; } = new Collection<string>();
        public Collection<string> Tips { get; set; } = new Collection<string>();

        public void Rebuild()
        {
            // Clearing first lets Rebuild run again after Items changes without leaving the old
            // table or its tips behind.
            Controls.Clear();
            _toolTip.RemoveAll();

            var table = new TableLayoutPanel() { Dock = DockStyle.Fill, RowCount = 1, ColumnCount = Items.Count };
            for (int i = 0; i < Items.Count; i++)
            {
                var toggle = new CheckBox()
                {
                    Appearance = Appearance.Button,
                    FlatStyle = FlatStyle.Flat,
                    Dock = DockStyle.Fill,
                    Margin = new Padding(1),
                    TextAlign = ContentAlignment.MiddleCenter,
                    Text = Items[i],
                    BackColor = ColorNo
                };
                toggle.CheckedChanged += toggle_CheckedChanged;
                // Tips needs at least as many entries as Items, or this indexing throws.
                _toolTip.SetToolTip(toggle, Tips[i]);

                // Columns share the width equally: with 4 items, each column is 100 / 4 = 25
                // percent wide.
                table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f / Items.Count));
                table.Controls.Add(toggle, i, 0);
            }
            Controls.Add(table);
        }

        /// <summary>
        /// Bit i sets toggle i. For example, 5 (binary 101) checks toggles 0 and 2 and clears the
        /// rest. Bits beyond the toggle count are ignored, and each change fires the repaint
        /// handler.
        /// </summary>
        public void SetAsInt(int value)
        {
            var toggles = Controls[0].Controls;
            for (int i = 0; i < toggles.Count; i++)
            {
                ((CheckBox)toggles[i]).Checked = ((value >> i) & 1) == 1;
            }
        }

        public int GetAsInt()
        {
            var toggles = Controls[0].Controls;
            int value = 0;
            for (int i = 0; i < toggles.Count; i++)
            {
                if (((CheckBox)toggles[i]).Checked)
                {
                    // This is the inverse of SetAsInt: toggles 0 and 2 checked give 1 | 4 = 5.
                    value |= 1 << i;
                }
            }
            return value;
        }

        private void toggle_CheckedChanged(object sender, EventArgs e)
        {
            var toggle = (CheckBox)sender;
            toggle.BackColor = toggle.Checked ? ColorYes : ColorNo;
        }
    }
}
