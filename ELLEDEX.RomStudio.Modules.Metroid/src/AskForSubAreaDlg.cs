/*
 * Two-button dialog that asks the user to choose between two labelled options. Option is set to 1
 * or 2 from the button clicked, and the dialog then closes with DialogResult.OK.
 */
using System;
using System.Windows.Forms;

namespace ELLEDEX.RomStudio.Modules.Metroid
{
	public partial class AskForSubAreaDlg : Form
	{
		public AskForSubAreaDlg(string option1, string option2)
		{
			InitializeComponent();

			this.buttonOption1.Text = option1;
			this.buttonOption2.Text = option2;
		}

		/// <summary>
		/// Stays 0 if the dialog is closed without clicking either button.
		/// </summary>
		public int Option { get; set; }

		private void buttonOption1_Click(object sender, EventArgs e)
		{
			this.Option = 1;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void buttonOption2_Click(object sender, EventArgs e)
		{
			this.Option = 2;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}
