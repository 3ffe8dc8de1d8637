/*
 * Two-button dialog that asks for normal or suitless mode. It sets Suitless from the button
 * clicked and closes with DialogResult.OK. If it is closed another way, Suitless stays false.
 */
using System;
using System.Windows.Forms;

namespace ELLEDEX.RomStudio.Modules.Metroid
{
	public partial class AskForSuitlessDlg : Form
	{
		public AskForSuitlessDlg()
		{
			InitializeComponent();
		}

		public Boolean Suitless { get; set; }

		private void buttonNormal_Click(object sender, EventArgs e)
		{
			this.Suitless = false;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void buttonSuitless_Click(object sender, EventArgs e)
		{
			this.Suitless = true;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}
