/*
 * Collects a name and description for a flagset to be saved. The save handler closes the dialog
 * with OK only when the trimmed name is non-empty, and the caller then reads the trimmed values
 * from the two properties.
 */
using System;
using System.Windows.Forms;

using LOZMX.Common;

namespace LOZMX.Launcher.Dialogs
{
    internal partial class SaveFlagsDlg : Form
    {
        public SaveFlagsDlg()
        {
            InitializeComponent();
        }

        public string FlagsetName
        {
            get { return this.textName.Text.Trim(); }
        }

        public string FlagsetDesc
        {
            get { return this.textDesc.Text.Trim(); }
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // A flagset is listed by its name, so one is required
            if (this.FlagsetName.Length == 0)
            {
                Shared.ShowMessageBox("Please enter a name for this flagset.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.textName.Focus();
                return;
            }

            // Setting DialogResult closes the modal dialog. On the empty-name path above it stays
            // open with focus on the name box.
            this.DialogResult = DialogResult.OK;
        }
    }
}
