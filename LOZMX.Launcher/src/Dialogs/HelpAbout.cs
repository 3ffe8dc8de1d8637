/*
 * Fills the About box with the application's product name and product version, putting the word
 * "Version" before the version.
 */
using System;
using System.Windows.Forms;

namespace LOZMX.Launcher.Dialogs
{
    internal partial class HelpAbout : Form
    {
        public HelpAbout()
        {
            InitializeComponent();

            // Both come from the launcher assembly's attributes (Properties/AssemblyInfo.cs)
            this.labelName.Text = Application.ProductName;
            this.labelVersion.Text = "Version " + Application.ProductVersion;
        }
    }
}
