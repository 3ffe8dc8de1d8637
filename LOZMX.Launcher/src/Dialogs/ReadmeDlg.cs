using System;
using System.IO;
using System.Windows.Forms;

namespace LOZMX.Launcher.Dialogs
{
    internal partial class ReadmeDlg : Form
    {
        public ReadmeDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the given text file; a relative name is taken from the launcher's own folder,
        /// where the help file ships.
        /// </summary>
        public void Configure(string filename)
        {
            this.textReadme.Lines = File.ReadAllLines(Path.Combine(Application.StartupPath, filename));
            this.textReadme.Select(0, 0);
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
