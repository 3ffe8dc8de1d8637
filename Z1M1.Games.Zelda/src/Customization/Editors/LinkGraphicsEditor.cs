/*
 * Presents a user control that edits Link's sprite and palette customization and exchanges a
 * LinkGraphics object with its host through SetData and GetData. SetData has to run before the
 * Load event, because this_Load copies the stored settings into the controls. It fills the asset
 * chooser first, so that a saved sprite-set filename can be matched to an entry. Picking a sprite
 * set loads a LinkAsset, whose colors seed the palette editors and feed RefreshPreview, which
 * renders normal, blue-ring and red-ring bitmaps that the picture box paints in three stacked
 * bands. GetData reads the controls back into a fresh LinkGraphics, or returns null when nothing
 * is customized.
 */
using FenvoNix.RomEditing.Zelda;
using MGX.Common;
using ELLEDEX.RomStudio.Common;
using ELLEDEX.RomStudio.Common.Models;
using ELLEDEX.RomStudio.Modules.Zelda.AssetImpls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Z1M1.Common.Clients;
using Z1M1.Games.Zelda.Customization.Impls;

namespace Z1M1.Games.Zelda.Customization.Editors
{
    public partial class LinkGraphicsEditor : UserControl, ICustomizationEditor
    {
        /// <summary>
        /// Asset file list fetched on load, kept so that a saved filename can be matched back to
        /// its chooser entry.
        /// </summary>
        private IEnumerable<AssetFileInfo> _linkAssetFiles;
        /// <summary>
        /// Asset loaded for the current chooser selection, or null; both the palette seeding and
        /// RefreshPreview read it.
        /// </summary>
        private LinkAsset _linkAsset;
        /// <summary>
        /// Settings exchanged with the host; SetData may leave this null, and this_Load then
        /// replaces it with a new default instance.
        /// </summary>
        private LinkGraphics _editorData = new LinkGraphics();
        /// <summary>
        /// Layout used to turn tile data into preview bitmaps, filled once in the constructor from
        /// an embedded XML resource.
        /// </summary>
        private PreviewDef _linkPreviewDef;

        /// <summary>
        /// Preview bitmaps owned by this control: RefreshPreview disposes them before replacing
        /// them, and Dispose releases them with the control; all three are null while no asset is
        /// loaded.
        /// </summary>
        private Bitmap _previewRegular;
        private Bitmap _previewBlueRing;
        private Bitmap _previewRedRing;

        public LinkGraphicsEditor()
        {
            InitializeComponent();

            foreach (var c in this.layoutPanel.Controls)
            {
                ((Control)c).Top = 0;
            }

            _linkPreviewDef = new PreviewDef();
            var xDoc = ResourceClient.ReadAsXml("Z1M1.Games.Zelda.Customization.Resources.LinkPreviewDef.xml");
            _linkPreviewDef.Hydrate(xDoc);
        }

        public void SetData(ICustomizationData data)
        {
            // The as cast yields null for a null argument or any other type, and this_Load then
            // substitutes defaults, so a mismatched type is treated as no customization.
            _editorData = data as LinkGraphics;
        }

        public ICustomizationData GetData()
        {
            // Something counts as customized only when a sprite set is selected or the palette box
            // is ticked; otherwise the method returns null.
            if (chooserSpriteSet.SelectedAsset != null || checkCustomPalette.Checked)
            {
                // Starts from a fresh instance, so settings received through SetData that the
                // controls no longer show are not carried over.
                _editorData = new LinkGraphics();
                if (chooserSpriteSet.SelectedAsset != null)
                {
                    _editorData.CustomSpriteSet = chooserSpriteSet.SelectedAsset.Filename;
                }
                if (checkCustomPalette.Checked)
                {
                    _editorData.CustomizePalette = true;
                    // Rows 0, 1 and 2 take the normal, blue-ring and red-ring editors, each with a
                    // Randomize flag and three color ranges; this needs a new LinkGraphics to hold
                    // at least three ColorRows.
                    _editorData.ColorRows[0].Randomize = paletteEditor1.Random;
                    _editorData.ColorRows[0].ColorRange0 = paletteEditor1.ColorButton1.GetColorRange();
                    _editorData.ColorRows[0].ColorRange1 = paletteEditor1.ColorButton2.GetColorRange();
                    _editorData.ColorRows[0].ColorRange2 = paletteEditor1.ColorButton3.GetColorRange();
                    _editorData.ColorRows[1].Randomize = paletteEditor2.Random;
                    _editorData.ColorRows[1].ColorRange0 = paletteEditor2.ColorButton1.GetColorRange();
                    _editorData.ColorRows[1].ColorRange1 = paletteEditor2.ColorButton2.GetColorRange();
                    _editorData.ColorRows[1].ColorRange2 = paletteEditor2.ColorButton3.GetColorRange();
                    _editorData.ColorRows[2].Randomize = paletteEditor3.Random;
                    _editorData.ColorRows[2].ColorRange0 = paletteEditor3.ColorButton1.GetColorRange();
                    _editorData.ColorRows[2].ColorRange1 = paletteEditor3.ColorButton2.GetColorRange();
                    _editorData.ColorRows[2].ColorRange2 = paletteEditor3.ColorButton3.GetColorRange();
                }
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
                _editorData = new LinkGraphics();
            }

            // The chooser is filled before the saved filename is looked up, so the lookup and the
            // selection see the same entries.
            _linkAssetFiles = AssetClient.GetAssetFileInfos(typeof(LinkAsset));
            foreach (var file in _linkAssetFiles)
            {
                chooserSpriteSet.AddAsset(file);
            }

            if (!string.IsNullOrEmpty(_editorData.CustomSpriteSet))
            {
                // Matches by exact filename; if the saved file is no longer among the assets, the
                // sprite box stays unticked and the next GetData drops the setting.
                var spriteSet = _linkAssetFiles.FirstOrDefault(f => f.Filename == _editorData.CustomSpriteSet);
                if (spriteSet != null)
                {
                    // Ticking the box raises its CheckedChanged handler, which shows the chooser,
                    // preview and credit label before the selection is assigned.
                    this.checkBoxUseCustomSprite.Checked = true;
                    this.chooserSpriteSet.SelectedAsset = spriteSet;
                }
            }

            // Assigning Checked raises CheckedChanged when the value changes, and that handler
            // resets all three editors to seed colors; the saved rows are copied in afterwards so
            // that they take precedence.
            checkCustomPalette.Checked = _editorData.CustomizePalette;
            if (_editorData.CustomizePalette)
            {
                paletteEditor1.Random = _editorData.ColorRows[0].Randomize;
                paletteEditor1.ColorButton1.SetColorRange(_editorData.ColorRows[0].ColorRange0);
                paletteEditor1.ColorButton2.SetColorRange(_editorData.ColorRows[0].ColorRange1);
                paletteEditor1.ColorButton3.SetColorRange(_editorData.ColorRows[0].ColorRange2);
                paletteEditor2.Random = _editorData.ColorRows[1].Randomize;
                paletteEditor2.ColorButton1.SetColorRange(_editorData.ColorRows[1].ColorRange0);
                paletteEditor2.ColorButton2.SetColorRange(_editorData.ColorRows[1].ColorRange1);
                paletteEditor2.ColorButton3.SetColorRange(_editorData.ColorRows[1].ColorRange2);
                paletteEditor3.Random = _editorData.ColorRows[2].Randomize;
                paletteEditor3.ColorButton1.SetColorRange(_editorData.ColorRows[2].ColorRange0);
                paletteEditor3.ColorButton2.SetColorRange(_editorData.ColorRows[2].ColorRange1);
                paletteEditor3.ColorButton3.SetColorRange(_editorData.ColorRows[2].ColorRange2);
            }
        }

        /// <summary>
        /// Unticking also clears the chooser selection, so GetData stops reporting a sprite set.
        /// </summary>
        private void checkBoxUseCustomSprite_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxUseCustomSprite.Checked)
            {
                this.chooserSpriteSet.Visible = true;
                this.pictureBoxPreview.Visible = true;
                this.labelCredit.Visible = true;
            }
            else
            {
                this.chooserSpriteSet.SelectedAsset = null;
                this.chooserSpriteSet.Visible = false;
                this.pictureBoxPreview.Visible = false;
                this.labelCredit.Visible = false;
            }
        }

        private void chooserSpriteSet_SelectedAssetChanged(object sender, EventArgs e)
        {
            // Loads the chosen file through AssetClient; the result is kept only if it is a
            // LinkAsset, and its credit string is then shown under the preview.
            if (chooserSpriteSet.SelectedAsset != null)
            {
                var asset = AssetClient.LoadAsset(chooserSpriteSet.SelectedAsset.Filename);
                if (asset != null && asset is LinkAsset)
                {
                    this._linkAsset = asset as LinkAsset;
                    this.labelCredit.Text = asset.GetCreditString();
                }
            }
            else
            {
                // Clearing the selection drops the loaded asset and blanks the credit text.
                _linkAsset = null;
                this.labelCredit.Text = "";
            }
            // Runs for a selection and for a cleared selection alike, so the preview always
            // matches _linkAsset.
            RefreshPreview();
        }

        /// <summary>
        /// Ticking turns randomization off and seeds every color button with a one-color range and
        /// a label. Unticking only hides the panel and leaves the editor values in place, but
        /// GetData ignores them while the box is unticked.
        /// </summary>
        private void checkCustomPalette_CheckedChanged(object sender, EventArgs e)
        {
            if (checkCustomPalette.Checked)
            {
                paletteEditor1.Random = false;
                paletteEditor2.Random = false;
                paletteEditor3.Random = false;
                if (_linkAsset != null)
                {
                    // Each button gets a one-element range holding the asset's color for that
                    // slot, labelled with the row name plus the asset's purpose name for the slot.
                    paletteEditor1.ColorButton1.SetColorRange(new int[] { _linkAsset.NormalColors[0] });
                    paletteEditor1.ColorButton1.ColorPurpose = "Normal " + _linkAsset.ColorPurpose1;
                    paletteEditor1.ColorButton2.SetColorRange(new int[] { _linkAsset.NormalColors[1] });
                    paletteEditor1.ColorButton2.ColorPurpose = "Normal " + _linkAsset.ColorPurpose2;
                    paletteEditor1.ColorButton3.SetColorRange(new int[] { _linkAsset.NormalColors[2] });
                    paletteEditor1.ColorButton3.ColorPurpose = "Normal " + _linkAsset.ColorPurpose3;
                    paletteEditor2.ColorButton1.SetColorRange(new int[] { _linkAsset.BlueRingColors[0] });
                    paletteEditor2.ColorButton1.ColorPurpose = "Blue Ring " + _linkAsset.ColorPurpose1;
                    paletteEditor2.ColorButton2.SetColorRange(new int[] { _linkAsset.BlueRingColors[1] });
                    paletteEditor2.ColorButton2.ColorPurpose = "Blue Ring " + _linkAsset.ColorPurpose2;
                    paletteEditor2.ColorButton3.SetColorRange(new int[] { _linkAsset.BlueRingColors[2] });
                    paletteEditor2.ColorButton3.ColorPurpose = "Blue Ring " + _linkAsset.ColorPurpose3;
                    paletteEditor3.ColorButton1.SetColorRange(new int[] { _linkAsset.RedRingColors[0] });
                    paletteEditor3.ColorButton1.ColorPurpose = "Red Ring " + _linkAsset.ColorPurpose1;
                    paletteEditor3.ColorButton2.SetColorRange(new int[] { _linkAsset.RedRingColors[1] });
                    paletteEditor3.ColorButton2.ColorPurpose = "Red Ring " + _linkAsset.ColorPurpose2;
                    paletteEditor3.ColorButton3.SetColorRange(new int[] { _linkAsset.RedRingColors[2] });
                    paletteEditor3.ColorButton3.ColorPurpose = "Red Ring " + _linkAsset.ColorPurpose3;
                }
                else
                {
                    // Without a loaded asset the buttons get fixed built-in color indices; the
                    // skin and hair/belt values repeat across all three rows and only the tunic
                    // value differs.
                    paletteEditor1.ColorButton1.SetColorRange(new int[] { 0x29 });
                    paletteEditor1.ColorButton1.ColorPurpose = "Normal Tunic";
                    paletteEditor1.ColorButton2.SetColorRange(new int[] { 0x27 });
                    paletteEditor1.ColorButton2.ColorPurpose = "Normal Skin";
                    paletteEditor1.ColorButton3.SetColorRange(new int[] { 0x17 });
                    paletteEditor1.ColorButton3.ColorPurpose = "Normal Hair/Belt";
                    paletteEditor2.ColorButton1.SetColorRange(new int[] { 0x32 });
                    paletteEditor2.ColorButton1.ColorPurpose = "Blue Ring Tunic";
                    paletteEditor2.ColorButton2.SetColorRange(new int[] { 0x27 });
                    paletteEditor2.ColorButton2.ColorPurpose = "Blue Ring Skin";
                    paletteEditor2.ColorButton3.SetColorRange(new int[] { 0x17 });
                    paletteEditor2.ColorButton3.ColorPurpose = "Blue Ring Hair/Belt";
                    paletteEditor3.ColorButton1.SetColorRange(new int[] { 0x16 });
                    paletteEditor3.ColorButton1.ColorPurpose = "Red Ring Tunic";
                    paletteEditor3.ColorButton2.SetColorRange(new int[] { 0x27 });
                    paletteEditor3.ColorButton2.ColorPurpose = "Red Ring Skin";
                    paletteEditor3.ColorButton3.SetColorRange(new int[] { 0x17 });
                    paletteEditor3.ColorButton3.ColorPurpose = "Red Ring Hair/Belt";
                }
            }
            // Panel visibility follows the checkbox in both directions.
            this.panelCustomPalette.Visible = checkCustomPalette.Checked;
        }

        private void pictureBoxPreview_Paint(object sender, PaintEventArgs e)
        {
            // Nearest-neighbor interpolation with a half-pixel offset scales the pixel art without
            // blurring or shifting it by half a pixel.
            e.Graphics.SmoothingMode = SmoothingMode.HighSpeed;
            e.Graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
            e.Graphics.PixelOffsetMode = PixelOffsetMode.Half;

            // The box is split into three equal bands, and each bitmap is drawn at 3x scale,
            // centred in its band. With the designer size of 296 by 176, regionHeight is 58
            // (integer division); a 32x16 bitmap becomes 96x48, so x = (296 − 96) / 2 = 100 and y
            // = (58 − 48) / 2 = 5 for the normal row, then 63 and 121 for the lower rows.
            var regionHeight = this.pictureBoxPreview.Height / 3;

            if (_previewRegular != null)
            {
                var width = _previewRegular.Width * 3;
                var height = _previewRegular.Height * 3;
                var x = (this.pictureBoxPreview.Width - width) / 2;
                var y = (regionHeight - height) / 2;
                e.Graphics.DrawImage(_previewRegular, x, y, width, height);
            }

            if (_previewBlueRing != null)
            {
                var width = _previewBlueRing.Width * 3;
                var height = _previewBlueRing.Height * 3;
                var x = (this.pictureBoxPreview.Width - width) / 2;
                // Offset by one band; the red-ring row below is offset by two.
                var y = regionHeight + (regionHeight - height) / 2;
                e.Graphics.DrawImage(_previewBlueRing, x, y, width, height);
            }

            if (_previewRedRing != null)
            {
                var width = _previewRedRing.Width * 3;
                var height = _previewRedRing.Height * 3;
                var x = (this.pictureBoxPreview.Width - width) / 2;
                var y = (2 * regionHeight) + (regionHeight - height) / 2;
                e.Graphics.DrawImage(_previewRedRing, x, y, width, height);
            }
        }

        private void RefreshPreview()
        {
            // The old bitmaps are released before new ones are assigned, because this control is
            // their only holder.
            _previewRegular?.Dispose();
            _previewBlueRing?.Dispose();
            _previewRedRing?.Dispose();
            if (_linkPreviewDef != null && _linkAsset != null)
            {
                var paletteDataReg = new Color[4];
                // Index 0 is transparent so that the black picture-box background shows through;
                // indices 1 to 3 are this row's three asset colors, converted from NES palette
                // indices by NesPalette.GetColor.
                paletteDataReg[0] = Color.Transparent;
                paletteDataReg[1] = NesPalette.GetColor(_linkAsset.NormalColors[0]);
                paletteDataReg[2] = NesPalette.GetColor(_linkAsset.NormalColors[1]);
                paletteDataReg[3] = NesPalette.GetColor(_linkAsset.NormalColors[2]);
                _previewRegular = _linkPreviewDef.CreatePreview(_linkAsset.GetTileData(), paletteDataReg, true);

                // Same build for the blue-ring colors, drawn in the middle band.
                var paletteDataBlue = new Color[4];
                paletteDataBlue[0] = Color.Transparent;
                paletteDataBlue[1] = NesPalette.GetColor(_linkAsset.BlueRingColors[0]);
                paletteDataBlue[2] = NesPalette.GetColor(_linkAsset.BlueRingColors[1]);
                paletteDataBlue[3] = NesPalette.GetColor(_linkAsset.BlueRingColors[2]);
                _previewBlueRing = _linkPreviewDef.CreatePreview(_linkAsset.GetTileData(), paletteDataBlue, true);

                // Same build for the red-ring colors, drawn in the bottom band.
                var paletteDataRed = new Color[4];
                paletteDataRed[0] = Color.Transparent;
                paletteDataRed[1] = NesPalette.GetColor(_linkAsset.RedRingColors[0]);
                paletteDataRed[2] = NesPalette.GetColor(_linkAsset.RedRingColors[1]);
                paletteDataRed[3] = NesPalette.GetColor(_linkAsset.RedRingColors[2]);
                _previewRedRing = _linkPreviewDef.CreatePreview(_linkAsset.GetTileData(), paletteDataRed, true);
            }
            else
            {
                // With all fields null, Paint skips every band and only the black background
                // shows.
                _previewRegular = null;
                _previewBlueRing = null;
                _previewRedRing = null;
            }

            // Invalidate queues a repaint so that pictureBoxPreview_Paint draws the new bitmaps.
            this.pictureBoxPreview.Invalidate();
        }
    }
}
