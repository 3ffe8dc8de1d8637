/*
 * Button that shows one NES color number as its background and its two-digit hex form as its
 * label, with text color chosen from the background's brightness.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ELLEDEX.RomStudio.Common.Controls
{
    public class NesColorButton : Button
    {
        private int _colorNum;

        public void SetColor(int colorNum)
        {
            _colorNum = colorNum;
            BackColor = NesPalette.GetColor(_colorNum);
            if (BackColor.GetBrightness() < 0.5f)
            {
                ForeColor = Color.White;
            }
            else
            {
                ForeColor = Color.Black;
            }
            // For example, color number 13 is labelled "0D".
            Text = colorNum.ToString("X2");
        }

        public int GetColor() => _colorNum;
    }
}
