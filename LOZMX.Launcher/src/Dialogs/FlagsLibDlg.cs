/*
 * Lets the user pick a stored flagset. The list is filled once, when the dialog is built, with
 * flagset file infos sorted by name. Choosing one shows its description and enables Apply. Apply
 * loads that file again with its flags and sets the dialog result to OK.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using Z1M1.Common.Clients;
using Z1M1.Common.Models;

namespace LOZMX.Launcher.Dialogs
{
    internal partial class FlagsLibDlg : Form
    {
        public FlagsLibDlg()
        {
            InitializeComponent();

            // Names and descriptions only; the flags are read once one is chosen
            this.listFlagsets.DisplayMember = "FlagsetName";
            // OrderBy uses the default string comparison, which depends on culture, so names sort
            // the way the current culture orders them.
            this.listFlagsets.Items.AddRange(FlagsetClient.GetFlagsetFileInfos().OrderBy(f => f.FlagsetName).ToArray());
        }

        /// <summary>
        /// The chosen flagset with its flags; null until Apply is clicked.
        /// </summary>
        public FlagsetFile SelectedFlagset { get; private set; }

        private void listFlagsets_SelectedIndexChanged(object sender, EventArgs e)
        {
            var info = this.listFlagsets.SelectedItem as FlagsetFile;

            this.textDesc.Text = info?.Description;
            // With nothing selected, Apply stays off, and the null check in buttonApply_Click
            // still guards a click.
            this.buttonApply.Enabled = info != null;
        }

        private void buttonApply_Click(object sender, EventArgs e)
        {
            var info = this.listFlagsets.SelectedItem as FlagsetFile;

            if (info != null)
            {
                // The file is loaded again by its Filename with getFlags set, so SelectedFlagset
                // carries flags that the listed info lacks.
                this.SelectedFlagset = FlagsetClient.LoadFlagsetFile(info.Filename, getFlags: true);
                this.DialogResult = DialogResult.OK;
            }
        }
    }
}
