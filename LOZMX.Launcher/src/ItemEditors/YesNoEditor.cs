/*
 * Edits a yes/no setting through two radio buttons, storing a bool in the inherited _randoSetting,
 * or null when the RandoCheck box is ticked to leave it random. Each radio change and each user
 * tick calls SaveSetting right away. Randomize and Default update the setting first and then call
 * LoadSetting.
 */
using System;
using System.Windows.Forms;

using LOZMX.Common;

namespace LOZMX.Launcher.ItemEditors
{
    internal partial class YesNoEditor : ItemEditor
    {
        public YesNoEditor(string label, bool canRand)
        {
            InitializeComponent();

            this.labelItemName.Text = label;

            this.randoCheck1.Visible = canRand;
        }

        public override void LoadSetting()
        {
            if (_randoSetting.GetCurrentValue() != null)
            {
                this.randoCheck1.Checked = false;
                this.radioYes.Checked = (bool)_randoSetting.GetCurrentValue();
                // radioNo is set explicitly because unchecking radioYes does not check any other
                // button. For a stored false, both would otherwise be left unchecked.
                this.radioNo.Checked = !this.radioYes.Checked;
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
                // Only radioYes is read, so the stored bool is the same whichever of the two
                // CheckedChanged handlers triggered the save.
                _randoSetting.SetCurrentValue(this.radioYes.Checked);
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
            this.radioYes.Enabled = !this.randoCheck1.Checked;
            this.radioNo.Enabled = !this.randoCheck1.Checked;
            // LoadSetting ticks the box to match the stored value; a tick that differs from it is the user's
            if (this.randoCheck1.Checked != (_randoSetting.GetCurrentValue() == null))
            {
                SaveSetting();
            }
        }
        private void radioYes_CheckedChanged(object sender, EventArgs e)
        {
            SaveSetting();
        }
        private void radioNo_CheckedChanged(object sender, EventArgs e)
        {
            SaveSetting();
        }
    }
}
