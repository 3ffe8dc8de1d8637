using System;
using System.Drawing;
using System.Windows.Forms;

namespace ELLEDEX.RomStudio.Common.Controls
{
    /// <summary>
    /// The 64 colours, one row per brightness level; clicking one closes the dialog with it chosen.
    /// </summary>
    public class NesColorPicker : Form
    {
        public NesColorPicker()
        {
            Text = "Choose a colour";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(16 * 24, 4 * 24);

            for (int i = 0; i < 64; i++)
            {
                var swatch = new NesColorSwatch();
                swatch.SetBounds((i % 16) * 24, (i / 16) * 24, 24, 24);
                swatch.SetColor(i);
                swatch.Click += swatch_Click;
                Controls.Add(swatch);
            }
        }

        public int SelectedColor { get; private set; }

        private void swatch_Click(object sender, EventArgs e)
        {
            SelectedColor = ((NesColorSwatch)sender).GetColor();
            DialogResult = DialogResult.OK;
        }
    }
}
