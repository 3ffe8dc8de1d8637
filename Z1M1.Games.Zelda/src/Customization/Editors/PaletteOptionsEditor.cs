/*
 * Shows one sprite-palette checkbox in the same top-down panel as the other editors, but holds no
 * state. SetData ignores its input, GetData always returns null, and the load and checkbox
 * handlers do nothing.
 */
using MGX.Common;
using ELLEDEX.RomStudio.Common;
using System;
using System.Windows.Forms;

namespace Z1M1.Games.Zelda.Customization.Editors
{
    public partial class PaletteOptionsEditor : UserControl, ICustomizationEditor
    {
        public PaletteOptionsEditor()
        {
            InitializeComponent();

            foreach (var control in this.layoutPanel.Controls)
            {
                ((Control)control).Top = 0;
            }
        }

        public void SetData(ICustomizationData data)
        {
        }

        public ICustomizationData GetData()
        {
            return null;
        }

        private void this_Load(object sender, EventArgs e)
        {
        }

        private void checkBoxCustomSpritePalettes_CheckedChanged(object sender, EventArgs e)
        {
        }
    }
}
