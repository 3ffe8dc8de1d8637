/*
 * Edits a text seed. LoadSetting and SaveSetting copy it between the text box and the inherited
 * _randoSetting, and a button draws a new random seed. ValidateValue marks the box with
 * Shared.ErrorColor when the stored seed fails validation.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using LOZMX.Common;

namespace LOZMX.Launcher.ItemEditors
{
    internal partial class SeedItemEditor : ItemEditor
    {
        public SeedItemEditor(string label)
        {
            InitializeComponent();

            this.labelItemName.Text = label;
        }

        public override void LoadSetting()
        {
            this.textBoxSeed.Text = (string)_randoSetting.GetCurrentValue();
        }
        public override void SaveSetting()
        {
            _randoSetting.SetCurrentValue(this.textBoxSeed.Text);
        }

        /// <summary>
        /// Validate checks the stored value, not the text box, so SaveSetting must run first, as
        /// textBoxSeed_Validated does.
        /// </summary>
        public override bool ValidateValue()
        {
            bool result = _randoSetting.Validate();

            if (result)
            {
                this.textBoxSeed.BackColor = System.Drawing.SystemColors.Window;
                return true;
            }
            else
            {
                this.textBoxSeed.BackColor = Shared.ErrorColor;
                return false;
            }
        }

        private void buttonNewSeed_Click(object sender, EventArgs e)
        {
            _randoSetting.Randomize(Shared.RNG);
            LoadSetting();
            this.textBoxSeed.BackColor = System.Drawing.SystemColors.Window;
        }
        private void textBoxSeed_Validated(object sender, EventArgs e)
        {
            // Upper-casing happens before SaveSetting, so the seed that is stored and then
            // validated is upper-case.
            this.textBoxSeed.Text = this.textBoxSeed.Text.ToUpper();
            SaveSetting();
            ValidateValue();
        }
    }
}
