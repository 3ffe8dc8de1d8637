/*
 * User control that shows up to four mode buttons and three color rows for a sprite asset, and
 * builds a four-color palette from the rows for the current mode. SetAsset has to come before any
 * row move, because the move handlers swap colors on the asset as well as the row values, and
 * _asset is unset until then. Mode buttons raise ColorModeChanged, row moves raise
 * ColorRowsChanged, and row edits raise ColorsChanged; after a mode change, GetPalette returns the
 * colors for that mode.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ELLEDEX.RomStudio.Common.AssetBases;

namespace ELLEDEX.RomStudio.Common.Controls
{
    public partial class SpritePalettes : UserControl
    {
        /// <summary>
        /// Starts at 0, the first mode, until a mode button is clicked; each SetAsset goes back to 0.
        /// </summary>
        private int _colorMode;
        private SpriteAsset _asset;

        public SpritePalettes()
        {
            InitializeComponent();
        }

        public event EventHandler? ColorModeChanged;
        public event EventHandler? ColorRowsChanged;
        public event EventHandler? ColorsChanged;

        /// <summary>
        /// Resets the mode to 0 without raising ColorModeChanged. All four buttons are hidden first
        /// and then shown one per mode name, in order. For example, an asset with two modes shows
        /// only buttonMode0 and buttonMode1, labelled with its two names. A fifth or later name
        /// gets no button, though each row is still told the full count.
        /// </summary>
        public void SetAsset(SpriteAsset asset)
        {
            _asset = asset;
            _colorMode = 0;
            string[] modes = _asset.GetModes();

            buttonMode0.Visible = false;
            buttonMode1.Visible = false;
            buttonMode2.Visible = false;
            buttonMode3.Visible = false;

            if (modes.Length > 0)
            {
                buttonMode0.Visible = true;
                buttonMode0.Text = modes[0];
            }

            if (modes.Length > 1)
            {
                buttonMode1.Visible = true;
                buttonMode1.Text = modes[1];
            }

            if (modes.Length > 2)
            {
                buttonMode2.Visible = true;
                buttonMode2.Text = modes[2];
            }

            if (modes.Length > 3)
            {
                buttonMode3.Visible = true;
                buttonMode3.Text = modes[3];
            }

            colorRow1.SetNumModes(modes.Length);
            colorRow2.SetNumModes(modes.Length);
            colorRow3.SetNumModes(modes.Length);
        }

        public ColorRowCtl ColorRow1 { get { return colorRow1; } }
        public ColorRowCtl ColorRow2 { get { return colorRow2; } }
        public ColorRowCtl ColorRow3 { get { return colorRow3; } }

        /// <summary>
        /// Index 0 is always black. Indices 1 to 3 come from rows 1 to 3, reading the color
        /// property that matches the current mode, and each int is converted through
        /// NesPalette.GetColor. For example, in mode 2, pa[3] is
        /// NesPalette.GetColor(colorRow3.Mode2Color).
        /// </summary>
        public Color[] GetPalette()
        {
            var pa = new Color[4];

            pa[0] = Color.Black;

            if (_colorMode == 0)
            {
                pa[1] = NesPalette.GetColor(colorRow1.Mode0Color);
                pa[2] = NesPalette.GetColor(colorRow2.Mode0Color);
                pa[3] = NesPalette.GetColor(colorRow3.Mode0Color);
            }
            else if (_colorMode == 1)
            {
                pa[1] = NesPalette.GetColor(colorRow1.Mode1Color);
                pa[2] = NesPalette.GetColor(colorRow2.Mode1Color);
                pa[3] = NesPalette.GetColor(colorRow3.Mode1Color);
            }
            else if (_colorMode == 2)
            {               
                pa[1] = NesPalette.GetColor(colorRow1.Mode2Color);
                pa[2] = NesPalette.GetColor(colorRow2.Mode2Color);
                pa[3] = NesPalette.GetColor(colorRow3.Mode2Color);
            }
            else if (_colorMode == 3)
            {
                pa[1] = NesPalette.GetColor(colorRow1.Mode3Color);
                pa[2] = NesPalette.GetColor(colorRow2.Mode3Color);
                pa[3] = NesPalette.GetColor(colorRow3.Mode3Color);
            }

            return pa;
        }

        /// <summary>
        /// Each mode button sets the mode to its own index and raises ColorModeChanged, even if
        /// that mode was already active.
        /// </summary>
        private void buttonMode0_Click(object sender, EventArgs e)
        {
            _colorMode = 0;
            ColorModeChanged?.Invoke(this, e);
        }

        private void buttonMode1_Click(object sender, EventArgs e)
        {
            _colorMode = 1;
            ColorModeChanged?.Invoke(this, e);
        }

        private void buttonMode2_Click(object sender, EventArgs e)
        {
            _colorMode = 2;
            ColorModeChanged?.Invoke(this, e);
        }

        private void buttonMode3_Click(object sender, EventArgs e)
        {
            _colorMode = 3;
            ColorModeChanged?.Invoke(this, e);
        }

        /// <summary>
        /// Rows 1 and 2 form one swap pair and rows 2 and 3 another. Moving row 1 down and moving
        /// row 2 up therefore do the same swap, so each pair has two handlers with the same body.
        /// Row 1 has no MoveUp handler and row 3 no MoveDown, matching their CanMove settings. The
        /// row values and the asset colors are swapped together so the two keep the same order.
        /// </summary>
        private void colorRow1_MoveDown(object sender, EventArgs e)
        {
            ColorRowCtl.SwapValues(colorRow1, colorRow2);
            _asset.SwapColors(1, 2);
            ColorRowsChanged?.Invoke(this, e);
        }

        private void colorRow2_MoveUp(object sender, EventArgs e)
        {
            ColorRowCtl.SwapValues(colorRow1, colorRow2);
            _asset.SwapColors(1, 2);
            ColorRowsChanged?.Invoke(this, e);
        }

        private void colorRow2_MoveDown(object sender, EventArgs e)
        {
            ColorRowCtl.SwapValues(colorRow2, colorRow3);
            _asset.SwapColors(2, 3);
            ColorRowsChanged?.Invoke(this, e);
        }

        private void colorRow3_MoveUp(object sender, EventArgs e)
        {
            ColorRowCtl.SwapValues(colorRow2, colorRow3);
            _asset.SwapColors(2, 3);
            ColorRowsChanged?.Invoke(this, e);
        }

        /// <summary>
        /// Color edits change neither the asset nor the mode; the three row handlers only pass the
        /// change on as ColorsChanged.
        /// </summary>
        private void colorRow1_ColorChanged(object sender, EventArgs e)
        {
            ColorsChanged?.Invoke(this, e);
        }

        private void colorRow2_ColorChanged(object sender, EventArgs e)
        {
            ColorsChanged?.Invoke(this, e);
        }

        private void colorRow3_ColorChanged(object sender, EventArgs e)
        {
            ColorsChanged?.Invoke(this, e);
        }
    }
}
