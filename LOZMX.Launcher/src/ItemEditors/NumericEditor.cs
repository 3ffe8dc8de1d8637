/*
 * Edits a numeric setting through a spin box bounded by the constructor's min, max and step. A
 * RandoCheck box, when ticked, stores null in the inherited _randoSetting to mean a random value.
 * Value changes and user ticks call SaveSetting at once. Randomize and Default update the setting
 * first and then call LoadSetting to refresh the controls.
 */
using System;
using System.Windows.Forms;

using LOZMX.Common;

namespace LOZMX.Launcher.ItemEditors
{
    internal partial class NumericEditor : ItemEditor
    {
        public NumericEditor(string label, int min, int max, int inc, bool canRand)
        {
            InitializeComponent();

            this.labelItemName.Text = label;

            this.numericItemValue.Minimum = min;
            this.numericItemValue.Maximum = max;
            this.numericItemValue.Increment = inc;

            this.randoCheck1.Visible = canRand;
        }

        public override void LoadSetting()
        {
            if (_randoSetting.GetCurrentValue() != null)
            {
                this.randoCheck1.Checked = false;
                // A stored value outside the spin box's Minimum to Maximum range makes this
                // assignment throw, and here, unlike the drop-down editor, nothing catches it.
                this.numericItemValue.Value = (int)_randoSetting.GetCurrentValue();
            }
            else
            {
                this.randoCheck1.Checked = true;
            }
        }
        public override void SaveSetting()
        {
            // Skips saving while no setting is attached, since ValueChanged can fire whenever
            // Value is set.
            if (_randoSetting != null)
            {
                if (this.randoCheck1.Checked)
                {
                    _randoSetting.SetCurrentValue(null);
                }
                else
                {
                    _randoSetting.SetCurrentValue(this.numericItemValue.Value);
                }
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
            this.numericItemValue.Enabled = !this.randoCheck1.Checked;
            // LoadSetting ticks the box to match the stored value; a tick that differs from it is the user's
            if (this.randoCheck1.Checked != (_randoSetting.GetCurrentValue() == null))
            {
                SaveSetting();
            }
        }
        private void numericItemValue_ValueChanged(object sender, EventArgs e)
        {
            SaveSetting();
        }
    }
}
