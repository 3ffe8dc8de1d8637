using System.Drawing;
using System.Windows.Forms;
using ELLEDEX.RomStudio.Common;

namespace Z1M1.Common.Controls
{
    /// <summary>
    /// A button holding a range of NES colour numbers for one palette entry; it shows the first
    /// colour of the range, and "?" while the entry is left to chance.
    /// </summary>
    public class ColorButton : Button
    {
        private int[] _colorRange = new int[0];

        public string ColorPurpose { get; set; }

        public int[] DisallowedColors { get; set; }

        public int[] GetColorRange()
        {
            return _colorRange;
        }

        public void SetColorRange(int[] colorRange)
        {
            _colorRange = colorRange;
            this.BackColor = (colorRange.Length > 0) ? NesPalette.GetColor(colorRange[0]) : SystemColors.Control;
        }

        public void ShowAsRandom(bool random)
        {
            this.Text = random ? "?" : "";
        }
    }
}
