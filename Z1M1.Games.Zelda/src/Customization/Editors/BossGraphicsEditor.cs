/*
 * Lets the user choose a custom bosses sprite set and see a preview of it. On Load the combo box
 * is filled with every BossesAsset file, and the file saved through SetData is selected again if
 * it is still listed. Choosing a file loads the asset, shows its credit and builds a gray preview
 * bitmap that the paint handler draws at three times its size. GetData turns the current selection
 * into a BossGraphics, or into null when nothing is chosen.
 */
using FenvoNix.RomEditing;
using MGX.Common;
using ELLEDEX.RomStudio.Common;
using ELLEDEX.RomStudio.Common.Models;
using ELLEDEX.RomStudio.Modules.Zelda.AssetImpls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Z1M1.Common.Clients;
using Z1M1.Games.Zelda.Customization.Impls;

namespace Z1M1.Games.Zelda.Customization.Editors
{
    public partial class BossGraphicsEditor : UserControl, ICustomizationEditor
    {
        private BossGraphics _editorData;

        private IEnumerable<AssetFileInfo> _bossesAssetFiles;

        private BossesAsset _bossesAsset;
        private PreviewDef _bossesEntityDef;

        /// <summary>
        /// Bitmap owned by this control. It is disposed when RefreshPreview replaces it and again
        /// in Dispose.
        /// </summary>
        private Bitmap _previewRegular;

        public BossGraphicsEditor()
        {
            InitializeComponent();

            foreach (var control in this.layoutPanel.Controls)
            {
                ((Control)control).Top = 0;
            }

            _bossesEntityDef = new PreviewDef();
            var xml = ResourceClient.ReadAsXml("Z1M1.Games.Zelda.Customization.Resources.BossesPreviewDef.xml");
            _bossesEntityDef.Hydrate(xml);
        }

        public void SetData(ICustomizationData data)
        {
            // Any value that is not a BossGraphics becomes null here, and Load then uses an empty
            // BossGraphics instead. SetData must run before Load for a saved choice to come back.
            _editorData = data as BossGraphics;
        }

        public ICustomizationData GetData()
        {
            if (comboSpriteSets.SelectedItem != null)
            {
                _editorData = new BossGraphics();

                if (comboSpriteSets.SelectedItem != null)
                    _editorData.CustomSpriteSet = (comboSpriteSets.SelectedItem as AssetFileInfo).Filename;
            }
            else
            {
                _editorData = null;
            }

            return _editorData;
        }

        private void this_Load(object sender, EventArgs e)
        {
            if (_editorData == null)
            {
                _editorData = new BossGraphics();
            }

            _bossesAssetFiles = AssetClient.GetAssetFileInfos(typeof(BossesAsset));

            foreach (var assetFile in _bossesAssetFiles)
                comboSpriteSets.Items.Add(assetFile);

            // Checking the box first shows the combo, preview and credit. Setting SelectedItem
            // then raises SelectedIndexChanged, which loads the asset and draws the preview. If
            // the saved filename is no longer listed, nothing is selected and the box stays
            // unchecked.
            if (!string.IsNullOrEmpty(_editorData.CustomSpriteSet))
            {
                var file = _bossesAssetFiles.FirstOrDefault(f => f.Filename == _editorData.CustomSpriteSet);
                if (file != null)
                {
                    checkBoxUseCustomSprite.Checked = true;
                    comboSpriteSets.SelectedItem = file;
                }
            }
        }

        private void checkBoxUseCustomSprite_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxUseCustomSprite.Checked)
            {
                comboSpriteSets.Visible = true;
                pictureBoxPreview.Visible = true;
                labelCredit.Visible = true;
            }
            else
            {
                // Setting the index to -1 raises SelectedIndexChanged, which drops the asset,
                // blanks the credit and clears the preview, so GetData then returns null.
                comboSpriteSets.SelectedIndex = -1;
                comboSpriteSets.Visible = false;
                pictureBoxPreview.Visible = false;
                labelCredit.Visible = false;
            }
        }

        private void comboSpriteSets_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboSpriteSets.SelectedItem != null)
            {
                var asset = AssetClient.LoadAsset((comboSpriteSets.SelectedItem as AssetFileInfo).Filename);
                // Only an asset that loads as a BossesAsset replaces the current asset and credit.
                // The preview is rebuilt either way.
                if (asset != null && asset is BossesAsset)
                {
                    _bossesAsset = asset as BossesAsset;
                    labelCredit.Text = asset.GetCreditString();
                }
            }
            else
            {
                _bossesAsset = null;
                labelCredit.Text = "";
            }

            RefreshPreview();
        }

        private void pictureBoxPreview_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
            e.Graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;

            // The bitmap is drawn three times larger and centred in the box. For example, 96x88
            // becomes 288x264, drawn at ((296-288)/2, (276-264)/2) = (4, 6). A larger bitmap gives
            // negative offsets and is cut off evenly on both sides.
            if (_previewRegular != null)
            {
                var w = _previewRegular.Width * 3;
                var h = _previewRegular.Height * 3;

                var x = (pictureBoxPreview.Width - w) / 2;
                var y = (pictureBoxPreview.Height - h) / 2;

                e.Graphics.DrawImage(_previewRegular, x, y, w, h);
            }

        }

        private void RefreshPreview()
        {
            // The old bitmap is disposed before either branch sets the field again, so a disposed
            // image is never painted.
            _previewRegular?.Dispose();
            if (_bossesEntityDef != null && _bossesAsset != null)
            {
                // Index 0 is transparent so the black background shows through, and indices 1 to 3
                // are three evenly spaced grays.
                Color[] colors = new Color[4];
                colors[0] = Color.Transparent;
                colors[1] = Color.FromArgb(85, 85, 85);
                colors[2] = Color.FromArgb(170, 170, 170);
                colors[3] = Color.FromArgb(255, 255, 255);

                _previewRegular = _bossesEntityDef.CreatePreview(_bossesAsset.GetTileData(), colors, true);
            }
            else
            {
                _previewRegular = null;
            }

            pictureBoxPreview.Invalidate();
        }
    }
}
