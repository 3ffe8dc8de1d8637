/*
 * Edits one setting through a drop-down list, storing the chosen index in the inherited
 * _randoSetting, or null when the RandoCheck box is ticked to leave it random. Each selection
 * change and each user tick calls SaveSetting at once. Randomize and Default change the setting
 * first and then call LoadSetting to show it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using LOZMX.Common;

namespace LOZMX.Launcher.ItemEditors
{
    internal partial class DropdownEditor : ItemEditor
    {
        /// <summary>
        /// Choices fill the list in order, so a stored value of 2 selects the third choice. When
        /// canRand is false the random box is hidden.
        /// </summary>
        public DropdownEditor(string label, string[] choices, bool canRand)
        {
            InitializeComponent();

            this.labelItemName.Text = label;
            this.comboChoices.Items.AddRange(choices);

            this.randoCheck1.Visible = canRand;
        }

        public override void LoadSetting()
        {
            if (_randoSetting.GetCurrentValue() != null)
            {
                this.randoCheck1.Checked = false;
                // Any failure here, such as a stored index past the end of the list, is swallowed
                // and leaves the previous selection shown.
                try
                {
                    this.comboChoices.SelectedIndex = (int)_randoSetting.GetCurrentValue();
                }
                catch { }
            }
            else
            {
                this.randoCheck1.Checked = true;
            }
        }
        public override void SaveSetting()
        {
            if (this.randoCheck1.Checked)
            {
                _randoSetting.SetCurrentValue(null);
            }
            else
            {
                _randoSetting.SetCurrentValue(this.comboChoices.SelectedIndex);
            }
        }
        public override void Randomize()
        {
            if (!this.randoCheck1.Checked)
            {
                _randoSetting.Randomize(Shared.RNG);
                LoadSetting();
            }
        }
        public override void Default()
        {
            this.randoCheck1.Checked = false;
            _randoSetting.Default();
            LoadSetting();
        }

        private void randoCheck1_CheckedChanged(object sender, EventArgs e)
        {
            this.comboChoices.Enabled = !this.randoCheck1.Checked;
            // LoadSetting ticks the box to match the stored value; a tick that differs from it is the user's
            if (this.randoCheck1.Checked != (_randoSetting.GetCurrentValue() == null))
            {
                SaveSetting();
            }
        }
        private void comboChoices_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveSetting();
        }
    }
}
