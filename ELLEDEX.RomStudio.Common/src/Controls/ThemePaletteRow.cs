using System;
using System.Drawing;
using System.Windows.Forms;

namespace ELLEDEX.RomStudio.Common.Controls
{
    /// <summary>
    /// One palette of a colour theme: its name and its three colours, one button each (clicking
    /// one picks another colour).
    /// </summary>
    public class ThemePaletteRow : UserControl
    {
        private Label _labelName = new Label();
        private NesColorButton[] _colorButtons = new NesColorButton[3];

        public ThemePaletteRow()
        {
            _labelName.SetBounds(0, 0, 200, 22);
            _labelName.TextAlign = ContentAlignment.MiddleLeft;
            Controls.Add(_labelName);

            for (int i = 0; i < 3; i++)
            {
                _colorButtons[i] = new NesColorButton();
                _colorButtons[i].SetBounds(208 + i * 56, 0, 48, 22);
                _colorButtons[i].SetColor(0);
                _colorButtons[i].Click += colorButton_Click;
                Controls.Add(_colorButtons[i]);
            }

            Size = new Size(368, 22);
        }

        public string PaletteName
        {
            get { return _labelName.Text; }
            set { _labelName.Text = value; }
        }

        public int Color0
        {
            get { return _colorButtons[0].GetColor(); }
            set { _colorButtons[0].SetColor(value); }
        }

        public int Color1
        {
            get { return _colorButtons[1].GetColor(); }
            set { _colorButtons[1].SetColor(value); }
        }

        public int Color2
        {
            get { return _colorButtons[2].GetColor(); }
            set { _colorButtons[2].SetColor(value); }
        }

        /// <summary>
        /// A new array each time, so the caller may keep it.
        /// </summary>
        public int[] GetPalette()
        {
            return new[] { Color0, Color1, Color2 };
        }

        public void SetPalette(int[] palette)
        {
            Color0 = palette[0];
            Color1 = palette[1];
            Color2 = palette[2];
        }

        private void colorButton_Click(object sender, EventArgs e)
        {
            using (var dlg = new NesColorPicker())
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    ((NesColorButton)sender).SetColor(dlg.SelectedColor);
                }
            }
        }
    }
}
