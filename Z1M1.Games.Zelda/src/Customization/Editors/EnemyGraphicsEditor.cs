/*
 * Turns the user's choice of an enemy sprite set into EnemyGraphics data and back, with a scaled
 * preview of the chosen set. SetData stores incoming data, the Load handler fills the combo with
 * the available enemy assets and restores the saved choice, and GetData builds fresh data from the
 * combo. Checking the box reveals the combo, preview and credit label. Picking a set loads that
 * asset, and RefreshPreview rebuilds the bitmap that the Paint handler draws. The preview bitmap
 * is disposed before each rebuild and when the control is disposed.
 */
using MGX.Common;
using ELLEDEX.RomStudio.Common;
using ELLEDEX.RomStudio.Common.AssetBases;
using ELLEDEX.RomStudio.Common.Models;
using ELLEDEX.RomStudio.Modules.Zelda.AssetImpls;
using Z1M1.Common.Clients;
using Z1M1.Games.Zelda.Customization.Impls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace Z1M1.Games.Zelda.Customization.Editors
{
    public partial class EnemyGraphicsEditor : UserControl, ICustomizationEditor
    {
        /// <summary>
        /// Null after SetData receives null or a different data type; this_Load then replaces null
        /// with an empty instance.
        /// </summary>
        private EnemyGraphics _editorData;
        private IEnumerable<AssetFileInfo> _enemiesAssetFiles;
        private EnemiesAsset _enemiesAsset;
        /// <summary>
        /// Tile layout for the preview, read once in the constructor; it stays the same whichever
        /// sprite set is chosen.
        /// </summary>
        private PreviewDef _enemiesEntityDef;
        private Bitmap _previewRegular;

        public EnemyGraphicsEditor()
        {
            InitializeComponent();

            // Have to do this in code to 'hide' it from the designer; otherwise it will delete it
            // whenever I open the designer:
            foreach (var c in layoutPanel.Controls)
            {
                ((Control)c).Top = 0;
            }

            _enemiesEntityDef = new();
            var xml = ResourceClient.ReadAsXml("Z1M1.Games.Zelda.Customization.Resources.EnemiesPreviewDef.xml");
            _enemiesEntityDef.Hydrate(xml);
        }

        public void SetData(ICustomizationData data)
        {
            // The as cast yields null for any other data type, so a mismatched object reads as "no
            // saved choice".
            _editorData = data as EnemyGraphics;
        }

        public ICustomizationData GetData()
        {
            if (comboSpriteSets.SelectedItem != null)
            {
                // A new object is built on every call, so data passed to SetData is not carried
                // forward; only the current combo choice survives.
                _editorData = new();
                if (comboSpriteSets.SelectedItem != null)
                {
                    _editorData.CustomSpriteSet = (comboSpriteSets.SelectedItem as AssetFileInfo).Filename;
                }
            }
            else
            {
                _editorData = null;
            }
            return _editorData;
        }

        /* ---------------------------------------------------------------------- */

        private void this_Load(object sender, EventArgs e)
        {
            if (_editorData == null)
            {
                _editorData = new();
            }

            _enemiesAssetFiles = AssetClient.GetAssetFileInfos(typeof(EnemiesAsset));
            foreach (var file in _enemiesAssetFiles)
            {
                comboSpriteSets.Items.Add(file);
            }

            // If the saved filename no longer matches any listed asset, the box stays unchecked
            // and the combo empty, so GetData would return null.
            if (!string.IsNullOrEmpty(_editorData.CustomSpriteSet))
            {
                var file = _enemiesAssetFiles.FirstOrDefault(f => f.Filename == _editorData.CustomSpriteSet);
                if (file != null)
                {
                    // Checking first raises CheckedChanged, which shows the combo; setting
                    // SelectedItem then raises SelectedIndexChanged, which loads the asset and
                    // builds the preview.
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
                // Clearing the selection raises SelectedIndexChanged, which drops the loaded asset
                // and preview, and makes GetData return null.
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
                var filename = (comboSpriteSets.SelectedItem as AssetFileInfo).Filename;
                var asset = AssetClient.LoadAsset(filename);
                // If the file cannot be loaded as an enemies asset, the previous asset and credit
                // stay in place and the preview is rebuilt from them.
                if (asset != null && asset is EnemiesAsset)
                {
                    _enemiesAsset = asset as EnemiesAsset;
                    labelCredit.Text = asset.GetCreditString();                   
                }
            }
            else
            {
                _enemiesAsset = null;
                labelCredit.Text = "";
            }
            RefreshPreview();
        }

        private void pictureBoxPreview_Paint(object sender, PaintEventArgs e)
        {
            var g = e.Graphics;

            g.SmoothingMode = SmoothingMode.HighSpeed;
            g.InterpolationMode = InterpolationMode.NearestNeighbor;
            g.PixelOffsetMode = PixelOffsetMode.Half;

            if (_previewRegular != null)
            {
                // Scales by 3 and centres it; for example, a 64x48 bitmap becomes 192x144 and
                // lands at ((296-192)/2, (292-144)/2) = (52, 74).
                var width = _previewRegular.Width * 3;
                var height = _previewRegular.Height * 3;
                var x = (pictureBoxPreview.Width - width) / 2;
                var y = (pictureBoxPreview.Height - height) / 2;
                g.DrawImage(_previewRegular, x, y, width, height);
            }
        }

        private void RefreshPreview()
        {
            _previewRegular?.Dispose();
            if (_enemiesEntityDef != null && _enemiesAsset != null)
            {
                // Fixed four-entry greyscale palette with entry 0 transparent, so only the sprite
                // shapes are shown, not their in-game colors.
                var colors = new Color[]
                {
                    Color.Transparent,
                    Color.FromArgb(85,85,85),
                    Color.FromArgb(170,170,170),
                    Color.FromArgb(255,255,255),
                };

                _previewRegular = _enemiesEntityDef.CreatePreview(_enemiesAsset.GetTileData(), colors, true);
            }
            else
            {
                _previewRegular = null;
            }
            // Forces a repaint so the Paint handler draws the new bitmap, or an empty box when the
            // bitmap is null.
            pictureBoxPreview.Invalidate();
        }
    }
}
