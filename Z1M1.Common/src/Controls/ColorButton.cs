using System;
using System.Drawing;
using System.Windows.Forms;
using ELLEDEX.RomStudio.Common;
using ELLEDEX.RomStudio.Common.Controls;

namespace Z1M1.Common.Controls
{
    /// <summary>
    /// A button holding a range of NES colour numbers for one palette entry; it shows the first
    /// colour of the range, and "?" while the entry is left to chance. Clicking it picks the one
    /// colour of the range from the NES colours.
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

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);

            using (var dlg = new NesColorPicker())
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    SetColorRange(new[] { dlg.SelectedColor });
                }
            }
        }
    }
}
