/*
 * Label that fills with one NES color and shows the color's hex number only while the pointer is
 * over it, choosing white or black text by brightness as NesColorButton does.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ELLEDEX.RomStudio.Common.Controls
{
    public class NesColorSwatch : Label
    {
        private int _colorNum;

        protected override void OnMouseEnter(EventArgs e)
        {
            // Formatted from the stored number on each entry, so 45 shows as "2D".
            Text = _colorNum.ToString("X2");
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            Text = "";
        }

        public void SetColor(int colorNum)
        {
            _colorNum = colorNum;
            BackColor = NesPalette.GetColor(_colorNum);
            if(BackColor.GetBrightness() < 0.5f)
            {
                ForeColor = Color.White;
            }
            else
            {
                ForeColor = Color.Black;
            }
            // Alignment is set here rather than when the text appears, so the number is centered
            // whenever the pointer enters.
            TextAlign = ContentAlignment.MiddleCenter;
        }

        public int GetColor() => _colorNum;
    }
}
