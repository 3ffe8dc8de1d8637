/*
 * Edits Ganon customization: an optional replacement sprite set, which can be a specific asset or
 * a random choice, and optional custom colors for two phases. The Load handler fills the combo
 * from the Ganon asset list plus a random-choice entry and restores any saved sprite and palette
 * settings into the controls. GetData reads those controls back into a new GanonGraphics, or
 * returns null when nothing is customized. Choosing an asset loads it, and RefreshPreview builds
 * one preview bitmap per phase. The Paint handler draws the two bitmaps side by side. The palette
 * checkbox seeds the two palette editors from the loaded asset's colors, or from fixed defaults
 * when no asset is loaded.
 */
using ELLEDEX.RomStudio.Common;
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
using MGX.Common;
using ELLEDEX.RomStudio.Common.AssetBases;

namespace Z1M1.Games.Zelda.Customization.Editors
{
    public partial class GanonGraphicsEditor : UserControl, ICustomizationEditor
    {
        private GanonGraphics _editorData = new GanonGraphics();
        /// <summary>
        /// Plain string item added after the assets; it is told apart from asset entries by type,
        /// and GetData stores it as "?".
        /// </summary>
        private static string RandomChoiceItem = "<random choice>";

        private IEnumerable<AssetFileInfo> _ganonAssetFiles;
        private GanonAsset _ganonAsset;

        /// <summary>
        /// Preview layout read once in the constructor; it is shared by both phase bitmaps, which
        /// are disposed in RefreshPreview and when the control is disposed.
        /// </summary>
        private PreviewDef _ganonPreviewDef;
        private Bitmap _previewPhase1;
        private Bitmap _previewPhase2;

        public GanonGraphicsEditor()
        {
            InitializeComponent();
            
            // Have to do this in code to 'hide' it from the designer; otherwise it will delete it
            // whenever I open the designer:
            foreach (var c in layoutPanel.Controls)
            {
                ((Control)c).Top = 0;
            }

            _ganonPreviewDef = new();
            var xml = ResourceClient.ReadAsXml("Z1M1.Games.Zelda.Customization.Resources.GanonPreviewDef.xml");
            _ganonPreviewDef.Hydrate(xml);
        }

        public void SetData(ICustomizationData data)
        {
            // May set null for a different data type, even though the field starts initialized;
            // this_Load restores a default instance.
            _editorData = data as GanonGraphics;
        }

        public ICustomizationData GetData()
        {
            // Returns null if: you didn't pick a sprite set and you didn't opt to change the palette
            if (comboSpriteSets.SelectedItem != null || checkCustomPalette.Checked)
            {
                // Data from SetData is discarded; the result reflects only the current state of
                // the controls.
                _editorData = new();

                // replace all sprite tiles with this sprite set:
                if (comboSpriteSets.SelectedItem is AssetFileInfo)
                {
                    _editorData.CustomSpriteSet = (comboSpriteSets.SelectedItem as AssetFileInfo).Filename;
                }
                else if (RandomChoiceItem.Equals(comboSpriteSets.SelectedItem))
                {
                    _editorData.CustomSpriteSet = "?";
                }
                else
                {
                    // Reached when only the palette is customized, so no sprite set is replaced.
                    _editorData.CustomSpriteSet = null;
                }

                // override the palette:
                if (checkCustomPalette.Checked)
                {
                    // Row 0 takes the phase 1 editor and row 1 the phase 2 editor, with each
                    // editor's three buttons mapped to ColorRange0 through ColorRange2.
                    _editorData.CustomizePalette = true;

                    _editorData.ColorRows[0].Randomize = paletteEditor1.Random;
                    _editorData.ColorRows[0].ColorRange0 = paletteEditor1.ColorButton1.GetColorRange();
                    _editorData.ColorRows[0].ColorRange1 = paletteEditor1.ColorButton2.GetColorRange();
                    _editorData.ColorRows[0].ColorRange2 = paletteEditor1.ColorButton3.GetColorRange();
                    _editorData.ColorRows[1].Randomize = paletteEditor2.Random;
                    _editorData.ColorRows[1].ColorRange0 = paletteEditor2.ColorButton1.GetColorRange();
                    _editorData.ColorRows[1].ColorRange1 = paletteEditor2.ColorButton2.GetColorRange();
                    _editorData.ColorRows[1].ColorRange2 = paletteEditor2.ColorButton3.GetColorRange();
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

            _ganonAssetFiles = AssetClient.GetAssetFileInfos(typeof(GanonAsset));
            foreach (var file in _ganonAssetFiles)
            {
                comboSpriteSets.Items.Add(file);
            }
            // Added last, so the asset files keep their list order ahead of it.
            comboSpriteSets.Items.Add(RandomChoiceItem);

            if (!string.IsNullOrEmpty(_editorData.CustomSpriteSet))
            {
                // Unlike the enemy editor, the box is checked even if the saved file is missing;
                // the combo then stays unselected.
                checkBoxUseCustomSprite.Checked = true;
                if (_editorData.CustomSpriteSet == "?")
                {
                    comboSpriteSets.SelectedItem = RandomChoiceItem;
                }
                else
                {
                    var file = _ganonAssetFiles.FirstOrDefault(f => f.Filename == _editorData.CustomSpriteSet);
                    if (file != null)
                    {
                        comboSpriteSets.SelectedItem = file;
                    }
                }
            }

            // If this changes the checkbox to checked, its handler first resets the editors to
            // defaults; the saved rows applied below then overwrite them.
            checkCustomPalette.Checked = (_editorData.CustomizePalette);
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
            }
        }

        private void checkBoxUseCustomSprite_CheckedChanged(object sender, EventArgs e)
        {
            if (!checkBoxUseCustomSprite.Checked)
            {
                // Raises SelectedIndexChanged, which clears the asset, credit and preview.
                comboSpriteSets.SelectedIndex = -1;
            }

            comboSpriteSets.Visible = checkBoxUseCustomSprite.Checked;
            pictureBoxPreview.Visible = checkBoxUseCustomSprite.Checked;
            labelCredit.Visible = checkBoxUseCustomSprite.Checked;
        }

        private void comboSpriteSets_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The random-choice string fails this type test and takes the else branch, so it shows
            // no preview or credit.
            if (comboSpriteSets.SelectedItem is AssetFileInfo)
            {
                var filename = (comboSpriteSets.SelectedItem as AssetFileInfo).Filename;
                var asset = AssetClient.LoadAsset(filename);
                if (asset != null && asset is GanonAsset)
                {
                    _ganonAsset = asset as GanonAsset;
                    labelCredit.Text = asset.GetCreditString();                   
                }
            }
            else
            {
                _ganonAsset = null;
                labelCredit.Text = "";
            }
            RefreshPreview();
        }

        private void checkCustomPalette_CheckedChanged(object sender, EventArgs e)
        {
            if (checkCustomPalette.Checked)
            {
                // Checking again resets the editors and discards any colors entered earlier,
                // taking them from the asset loaded at that moment.
                paletteEditor1.Random = false;
                paletteEditor2.Random = false;
                if (_ganonAsset != null)
                {
                    // Each button gets a one-element range holding the asset's own color:
                    // NormalColors feed phase 1 and SecondColors feed phase 2.
                    paletteEditor1.ColorButton1.SetColorRange(new int[] { _ganonAsset.NormalColors[0] });
                    paletteEditor1.ColorButton1.ColorPurpose = $"Phase 1 - {_ganonAsset.ColorPurpose1}";
                    paletteEditor1.ColorButton2.SetColorRange(new int[] { _ganonAsset.NormalColors[1] });
                    paletteEditor1.ColorButton2.ColorPurpose = $"Phase 1 - {_ganonAsset.ColorPurpose2}";
                    paletteEditor1.ColorButton3.SetColorRange(new int[] { _ganonAsset.NormalColors[2] });
                    paletteEditor1.ColorButton3.ColorPurpose = $"Phase 1 - {_ganonAsset.ColorPurpose3}";
                    paletteEditor2.ColorButton1.SetColorRange(new int[] { _ganonAsset.SecondColors[0] });
                    paletteEditor2.ColorButton1.ColorPurpose = $"Phase 2 - {_ganonAsset.ColorPurpose1}";
                    paletteEditor2.ColorButton2.SetColorRange(new int[] { _ganonAsset.SecondColors[1] });
                    paletteEditor2.ColorButton2.ColorPurpose = $"Phase 2 - {_ganonAsset.ColorPurpose2}";
                    paletteEditor2.ColorButton3.SetColorRange(new int[] { _ganonAsset.SecondColors[2] });
                    paletteEditor2.ColorButton3.ColorPurpose = $"Phase 2 - {_ganonAsset.ColorPurpose3}";
                }
                else
                {
                    // Fixed defaults, used when no specific sprite asset is loaded.
                    paletteEditor1.ColorButton1.SetColorRange(new int[] { 41 });
                    paletteEditor1.ColorButton1.ColorPurpose = "Phase 1 - Tunic";
                    paletteEditor1.ColorButton2.SetColorRange(new int[] { 39 });
                    paletteEditor1.ColorButton2.ColorPurpose = "Phase 1 - Skin";
                    paletteEditor1.ColorButton3.SetColorRange(new int[] { 23 });
                    paletteEditor1.ColorButton3.ColorPurpose = "Phase 1 - Other";
                    paletteEditor2.ColorButton1.SetColorRange(new int[] { 50 });
                    paletteEditor2.ColorButton1.ColorPurpose = "Phase 2 - Tunic";
                    paletteEditor2.ColorButton2.SetColorRange(new int[] { 39 });
                    paletteEditor2.ColorButton2.ColorPurpose = "Phase 2 - Skin";
                    paletteEditor2.ColorButton3.SetColorRange(new int[] { 23 });
                    paletteEditor2.ColorButton3.ColorPurpose = "Phase 2 - Other";
                }
            }
            // Unchecking only hides the panel; the editor values stay, but GetData ignores them
            // while the box is unchecked.
            panelCustomPalette.Visible = checkCustomPalette.Checked;
        }

        private void pictureBoxPreview_Paint(object sender, PaintEventArgs e)
        {
            var g = e.Graphics;

            g.SmoothingMode = SmoothingMode.HighSpeed;
            g.InterpolationMode = InterpolationMode.NearestNeighbor;
            g.PixelOffsetMode = PixelOffsetMode.Half;

            // Splits the box into left and right halves, one per phase, and centres each scaled
            // bitmap in its half.
            var halfWidth = pictureBoxPreview.Width / 2;

            if (_previewPhase1 != null)
            {
                var width = _previewPhase1.Width * 3;
                var height = _previewPhase1.Height * 3;
                // For example, a 32x32 bitmap scaled to 96 in a 296-wide box gives halfWidth 148
                // and x = (148-96)/2 = 26; in the 176-high box, y = (176-96)/2 = 40.
                var x = (halfWidth - width) / 2;
                var y = (pictureBoxPreview.Height - height) / 2;
                g.DrawImage(_previewPhase1, x, y, width, height);
            }

            if (_previewPhase2 != null)
            {
                var width = _previewPhase2.Width * 3;
                var height = _previewPhase2.Height * 3;
                // Offset into the right half: with the same numbers, x = 148 + 26 = 174.
                var x = halfWidth + (halfWidth - width) / 2;
                var y = (pictureBoxPreview.Height - height) / 2;
                g.DrawImage(_previewPhase2, x, y, width, height);
            }
        }

        private void RefreshPreview()
        {
            _previewPhase1?.Dispose();
            _previewPhase2?.Dispose();
            // The preview always uses the asset's built-in colors, not the values in the palette
            // editors.
            if (_ganonPreviewDef != null && _ganonAsset != null)
            {
                var colors = new Color[]
                {
                    Color.Transparent,
                    NesPalette.GetColor(_ganonAsset.NormalColors[0]),
                    NesPalette.GetColor(_ganonAsset.NormalColors[1]),
                    NesPalette.GetColor(_ganonAsset.NormalColors[2]),
                };

                _previewPhase1 = _ganonPreviewDef.CreatePreview(_ganonAsset.GetTileData(), colors, true);

                // Same tiles with the phase 2 colors; entry 0 stays transparent in both palettes.
                colors = new Color[]
                {
                    Color.Transparent,
                    NesPalette.GetColor(_ganonAsset.SecondColors[0]),
                    NesPalette.GetColor(_ganonAsset.SecondColors[1]),
                    NesPalette.GetColor(_ganonAsset.SecondColors[2]),
                };

                _previewPhase2 = _ganonPreviewDef.CreatePreview(_ganonAsset.GetTileData(), colors, true);
            }
            else
            {
                _previewPhase1 = null;
                _previewPhase2 = null;
            }
            // Forces a repaint so the new bitmaps, or an empty box when both are null, are shown.
            pictureBoxPreview.Invalidate();
        }
    }
}
