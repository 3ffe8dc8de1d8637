/*
 * Edits a GamePrefs object in place. On load, the check boxes and colour buttons are filled from
 * it, and OK writes every control back before closing, so Cancel leaves the object unchanged.
 * GamePrefs must be assigned before the form is shown, because the load handler reads it directly.
 * Until OK, a chosen colour lives only in its button's back colour.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Z1M1.Models;

namespace LOZMX.Launcher.Dialogs
{
    /// <summary>
    /// Edits the player's game preferences; the dot colours are picked on their buttons.
    /// </summary>
    public partial class UserPrefsDlg : Form
    {
        public UserPrefsDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The caller reads the edited values from this same object after the dialog returns OK.
        /// </summary>
        public GamePrefs GamePrefs { get; set; }

        private void this_Load(object sender, EventArgs e)
        {
            this.checkDisableMusic.Checked = GamePrefs.DisableMusic;
            this.checkDisableBeeping.Checked = GamePrefs.DisableBeeping;
            this.checkDisplayItemName.Checked = GamePrefs.DisplayItemName;
            this.checkQuickSelect.Checked = GamePrefs.QuickSelect;
            this.checkStackIceWave.Checked = GamePrefs.StackIceWave;
            this.checkPauseShowsMetroidMap.Checked = GamePrefs.PauseShowsMetroidMap;
            SetDotColor(this.buttonZeldaItemDots, GamePrefs.ZeldaItemDots);
            SetDotColor(this.buttonZeldaDungeonDots, GamePrefs.ZeldaDungeonDots);
            SetDotColor(this.buttonZeldaPortalDots, GamePrefs.ZeldaPortalDots);
            SetDotColor(this.buttonMetroidItemDots, GamePrefs.MetroidItemDots);
            SetDotColor(this.buttonMetroidPortalDots, GamePrefs.MetroidPortalDots);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            GamePrefs.DisableMusic = this.checkDisableMusic.Checked;
            GamePrefs.DisableBeeping = this.checkDisableBeeping.Checked;
            GamePrefs.DisplayItemName = this.checkDisplayItemName.Checked;
            GamePrefs.QuickSelect = this.checkQuickSelect.Checked;
            GamePrefs.StackIceWave = this.checkStackIceWave.Checked;
            GamePrefs.PauseShowsMetroidMap = this.checkPauseShowsMetroidMap.Checked;
            GamePrefs.ZeldaItemDots = GetDotColor(this.buttonZeldaItemDots);
            GamePrefs.ZeldaDungeonDots = GetDotColor(this.buttonZeldaDungeonDots);
            GamePrefs.ZeldaPortalDots = GetDotColor(this.buttonZeldaPortalDots);
            GamePrefs.MetroidItemDots = GetDotColor(this.buttonMetroidItemDots);
            GamePrefs.MetroidPortalDots = GetDotColor(this.buttonMetroidPortalDots);

            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The clicked button arrives as the sender, so this one handler serves all five colour
        /// buttons.
        /// </summary>
        private void buttonDots_Click(object sender, EventArgs e)
        {
            var button = (Button)sender;

            using (var dlg = new ColorDialog())
            {
                // The picker opens on the button's current colour, and only its OK replaces that
                // colour.
                dlg.Color = button.BackColor;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    button.BackColor = dlg.Color;
                }
            }
        }

        // The dots are kept as red, green and blue components
        private static void SetDotColor(Button button, int[] rgb)
        {
            // Needs at least three entries, each from 0 to 255, or FromArgb throws. For example,
            // {255, 128, 0} becomes a fully opaque colour with those components.
            button.BackColor = Color.FromArgb(rgb[0], rgb[1], rgb[2]);
        }

        private static int[] GetDotColor(Button button)
        {
            // Alpha is dropped, so a colour set from {255, 128, 0} reads back as the same
            // three-element array.
            return new int[] { button.BackColor.R, button.BackColor.G, button.BackColor.B };
        }
    }
}
