/*
 * Lets the user pick a Mother Brain sprite set from the available asset files, or a random choice,
 * and previews it. Load fills the combo with the asset files plus a sentinel entry and restores
 * the saved selection; the saved value "?" stands for random. Choosing a file loads its asset,
 * shows its credit string and rebuilds a preview bitmap from its tile data with the layout read
 * from an embedded XML resource. Paint then draws that bitmap enlarged three times and centred.
 * GetData builds a new MotherBrainGraphics from the current combo selection, and the control owns
 * the preview bitmap and disposes it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using MGX.Common;
using ELLEDEX.RomStudio.Common;
using ELLEDEX.RomStudio.Common.AssetBases;
using ELLEDEX.RomStudio.Common.Models;
using ELLEDEX.RomStudio.Modules.Metroid.AssetImpls;
using Z1M1.Common;
using Z1M1.Common.Clients;
using Z1M1.Games.Metroid.Customization.Impls;

namespace Z1M1.Games.Metroid.Customization.Editors
{
    public partial class MotherBrainGraphicsEditor : UserControl, ICustomizationEditor
    {
        private MotherBrainGraphics _editorData = null;

        /// <summary>
        /// Filled in Load; it supplies the combo entries and is searched to match a saved filename.
        /// </summary>
        private IEnumerable<AssetFileInfo> _motherBrainAssetFiles = null;
        /// <summary>
        /// Null when the random entry is chosen or nothing is selected, which leaves the preview
        /// empty.
        /// </summary>
        private MotherBrainAsset _motherBrainAsset = null;

        private PreviewDef _motherBrainEntityDef = null;
        /// <summary>
        /// Held at native size; Paint does the scaling.
        /// </summary>
        private Bitmap _previewRegular = null;

        /// <summary>
        /// This string sits among the AssetFileInfo items and is recognized by value equality.
        /// </summary>
        private static string RandomChoiceItem = "<random choice>";

        public MotherBrainGraphicsEditor()
        {
            this.InitializeComponent();

            foreach (Control c in this.layoutPanel.Controls)
            {
                c.Top = 0;
            }

            _motherBrainEntityDef = new PreviewDef();
            // The preview layout is read once here, so it is ready before any selection asks for a
            // preview.
            XElement root = ResourceClient.ReadAsXml("Z1M1.Games.Metroid.Customization.Resources.MotherBrainPreviewDef.xml");
            _motherBrainEntityDef.Hydrate(root);
        }

        public void SetData(ICustomizationData data)
        {
            _editorData = data as MotherBrainGraphics;
        }


        public ICustomizationData GetData()
        {
            // The type of the selected item tells the case apart: a file, the sentinel string, or
            // nothing (index -1).
            if (this.comboSpriteSets.SelectedItem is AssetFileInfo)
            {
                _editorData = new MotherBrainGraphics();
                _editorData.CustomSpriteSet = (this.comboSpriteSets.SelectedItem as AssetFileInfo).Filename;
            }
            else if (RandomChoiceItem.Equals(this.comboSpriteSets.SelectedItem))
            {
                _editorData = new MotherBrainGraphics();
                _editorData.CustomSpriteSet = "?";
            }
            else
            {
                _editorData = null;
            }

            // The field is overwritten each time, so it reflects only the latest selection.
            return _editorData;
        }

        private void this_Load(object sender, EventArgs e)
        {
            if (_editorData == null)
            {
                _editorData = new MotherBrainGraphics();
            }

            _motherBrainAssetFiles = AssetClient.GetAssetFileInfos(typeof(MotherBrainAsset));
            foreach (AssetFileInfo file in _motherBrainAssetFiles)
            {
                this.comboSpriteSets.Items.Add(file);
            }
            // The random entry is added after every file, so it is always last.
            this.comboSpriteSets.Items.Add(RandomChoiceItem);

            if (!string.IsNullOrEmpty(_editorData.CustomSpriteSet))
            {
                // Checking the box raises CheckedChanged, which shows the combo, the preview and
                // the credit.
                this.checkBoxUseCustomSprite.Checked = true;
                if (_editorData.CustomSpriteSet == "?")
                {
                    this.comboSpriteSets.SelectedItem = RandomChoiceItem;
                }
                else
                {
                    // Matching is by filename. If nothing matches, the box stays checked with no
                    // selection, and GetData returns null.
                    var selectedSpriteAsset = _motherBrainAssetFiles.FirstOrDefault(f => f.Filename == _editorData.CustomSpriteSet);
                    if (selectedSpriteAsset != null)
                    {
                        this.comboSpriteSets.SelectedItem = selectedSpriteAsset;
                    }
                }
            }
        }

        private void checkBoxUseCustomSprite_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBoxUseCustomSprite.Checked == false)
            {
                // Clearing the selection raises SelectedIndexChanged, which empties the asset, the
                // credit and the preview.
                this.comboSpriteSets.SelectedIndex = -1;
            }

            this.comboSpriteSets.Visible = this.checkBoxUseCustomSprite.Checked;
            this.pictureBoxPreview.Visible = this.checkBoxUseCustomSprite.Checked;
            this.labelCredit.Visible = this.checkBoxUseCustomSprite.Checked;
        }

        private void comboSpriteSets_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.comboSpriteSets.SelectedItem is AssetFileInfo)
            {
                var file = this.comboSpriteSets.SelectedItem as AssetFileInfo;
                var asset = AssetClient.LoadAsset(file.Filename);
                if (asset != null)
                {
                    if (asset is MotherBrainAsset)
                    {
                        _motherBrainAsset = asset as MotherBrainAsset;
                        this.labelCredit.Text = _motherBrainAsset.GetCreditString();
                    }
                }
            }
            else
            {
                _motherBrainAsset = null;
                this.labelCredit.Text = "";
            }

            this.RefreshPreview();
        }

        private void pictureBoxPreview_Paint(object sender, PaintEventArgs e)
        {
            // Nearest-neighbour sampling with a half-pixel offset keeps the enlarged tile pixels
            // square and aligned instead of blurred.
            e.Graphics.SmoothingMode = SmoothingMode.HighSpeed;
            e.Graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
            e.Graphics.PixelOffsetMode = PixelOffsetMode.Half;

            if (_previewRegular != null)
            {
                // For example, a 64x48 bitmap in the 296x212 box is drawn at 192x144, with left =
                // 52 and top = 34.
                int width = _previewRegular.Width * 3;
                int height = _previewRegular.Height * 3;

                int left = (this.pictureBoxPreview.Width - width) / 2;
                int top = (this.pictureBoxPreview.Height - height) / 2;

                e.Graphics.DrawImage(_previewRegular, left, top, width, height);
            }
        }

        private void RefreshPreview()
        {
            // The old bitmap is released before both branches below replace the reference.
            _previewRegular?.Dispose();
            if (_motherBrainEntityDef != null && this._motherBrainAsset != null)
            {
                Color[] colors = new Color[4];
                // Index 0 is transparent, so the box's black background shows through.
                colors[0] = Color.Transparent;
                colors[1] = Color.FromArgb(150, 40, 40); // dark red
                colors[2] = Color.FromArgb(255, 255, 255); // white
                colors[3] = Color.FromArgb(170, 170, 170); // gray

                _previewRegular = _motherBrainEntityDef.CreatePreview(_motherBrainAsset.GetTileData(), colors, true);
            }
            else
            {
                _previewRegular = null;
            }

            // Invalidate makes the box repaint through pictureBoxPreview_Paint with the new
            // bitmap.
            this.pictureBoxPreview.Invalidate();
        }
    }
}
