/*
 * Loads the launcher settings and shows the paths to the two cartridge images and the emulator in
 * text boxes. The Browse buttons share one handler that fills the box a button points to. OK
 * checks every box, writes the paths back into the loaded settings and saves them.
 */
using System;
using System.IO;
using System.Windows.Forms;
using LOZMX.Common;
using LOZMX.Launcher.Models;

namespace LOZMX.Launcher.Dialogs
{
    /// <summary>
    /// Asks for the paths to the two cartridge images and the emulator and saves them.
    /// </summary>
    internal partial class ConfigureDlg : Form
    {
        private LauncherConfig _config;

        public ConfigureDlg()
        {
            InitializeComponent();

            // If loading gives null, a new LauncherConfig is used, so the boxes show whatever
            // paths it starts with.
            _config = Shared.LoadLauncherConfig() ?? new LauncherConfig();
            this.textZeldaRom.Text = _config.PathToZeldaRom;
            this.textMetroidRom.Text = _config.PathToMetroidRom;
            this.textFceux.Text = _config.PathToFceux;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Every path must name an existing file
            if (!CheckPath(this.textZeldaRom, "Zelda cartridge image") || !CheckPath(this.textMetroidRom, "Metroid cartridge image") || !CheckPath(this.textFceux, "emulator (FCEUX)"))
            {
                // The checks short-circuit, so only the first bad path is reported and focused;
                // nothing is written or saved.
                return;
            }

            _config.PathToZeldaRom = this.textZeldaRom.Text;
            _config.PathToMetroidRom = this.textMetroidRom.Text;
            _config.PathToFceux = this.textFceux.Text;
            Shared.SaveLauncherConfig(_config);

            // Setting DialogResult closes the modal dialog and tells the caller that OK was
            // pressed.
            this.DialogResult = DialogResult.OK;
        }

        private static bool CheckPath(TextBox textBox, string name)
        {
            // Empty or whitespace-only text fails, and so does text that names no existing file.
            if (String.IsNullOrWhiteSpace(textBox.Text) || !File.Exists(textBox.Text))
            {
                Shared.ShowMessageBox(string.Format("Please choose an existing file for the {0}.", name), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                textBox.Focus();
                return false;
            }
            return true;
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            // Each Browse button's Tag must hold the TextBox it fills, which lets one handler
            // serve all three boxes.
            var textBox = (TextBox)((Button)sender).Tag;

            using (var dlg = new OpenFileDialog())
            {
                // Seeding the picker with the current text starts it at the file already chosen.
                dlg.FileName = textBox.Text;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    textBox.Text = dlg.FileName;
                }
            }
        }
    }
}
