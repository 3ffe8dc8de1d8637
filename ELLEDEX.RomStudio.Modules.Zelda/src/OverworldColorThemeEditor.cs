/*
 * Provides a modal dialog that edits an overworld color theme asset: its metadata and six palette
 * rows. ShowEditor must set the asset before the dialog shows, because the Load handler fills the
 * controls from it. UpdateControls copies the asset's values into the controls and UpdateAsset
 * copies them back, both using the same order, so row N maps to Palettes[N-1]. The save button
 * stays disabled until the metadata control reports it is populated.
 */
using System.Windows.Forms;
using ELLEDEX.RomStudio.Common;
using ELLEDEX.RomStudio.Modules.Zelda.AssetImpls;

namespace ELLEDEX.RomStudio.Modules.Zelda
{
    public partial class OverworldColorThemeEditor : AssetEditorBase, IEditor
    {
        private OverworldColorTheme _asset;

        public OverworldColorThemeEditor()
        {
            InitializeComponent();
        }

        public void ShowEditor(IAsset asset)
        {
            // An asset of any other type gives null here, and the first use of it in this_Load
            // would throw.
            _asset = asset as OverworldColorTheme;
            ShowDialog();
        }

        private void this_Load(object sender, System.EventArgs e)
        {
            UpdateControls();
            UpdatePreviewBitmap();
        }

        private void assetMetaData_Validated(object sender, System.EventArgs e)
        {
            // Copies the metadata and all six palette rows into the asset before rechecking
            // whether saving is allowed.
            UpdateAsset();
            EnableSaveButton();
        }

        private void buttonImportFromROM_Click(object sender, System.EventArgs e)
        {
            // The controls are refreshed afterwards so they show what the import loaded into the
            // asset.
            HandleImportFromRom(_asset);
            UpdateControls();
            UpdatePreviewBitmap();
        }

        private void buttonPatchROM_Click(object sender, System.EventArgs e)
        {
            HandleExportToRom(_asset);
        }

        private void buttonSave_Click(object sender, System.EventArgs e)
        {
            HandleSaveAsset(_asset);
        }

        protected override void UpdateAsset()
        {
            _asset.Name = assetMetaData.AssetName;
            _asset.Category = assetMetaData.AssetCategory;
            _asset.AdaptedBy = assetMetaData.AssetAdaptedBy;
            _asset.OriginalBy = assetMetaData.AssetOriginalBy;

            _asset.Palettes[0] = themePaletteRow1.GetPalette();
            _asset.Palettes[1] = themePaletteRow2.GetPalette();
            _asset.Palettes[2] = themePaletteRow3.GetPalette();
            _asset.Palettes[3] = themePaletteRow4.GetPalette();
            _asset.Palettes[4] = themePaletteRow5.GetPalette();
            _asset.Palettes[5] = themePaletteRow6.GetPalette();
        }

        protected override void UpdateControls()
        {
            assetMetaData.AssetName = _asset.Name;
            assetMetaData.AssetCategory = _asset.Category;
            assetMetaData.AssetAdaptedBy = _asset.AdaptedBy;
            assetMetaData.AssetOriginalBy = _asset.OriginalBy;

            themePaletteRow1.SetPalette(_asset.Palettes[0]);
            themePaletteRow2.SetPalette(_asset.Palettes[1]);
            themePaletteRow3.SetPalette(_asset.Palettes[2]);
            themePaletteRow4.SetPalette(_asset.Palettes[3]);
            themePaletteRow5.SetPalette(_asset.Palettes[4]);
            themePaletteRow6.SetPalette(_asset.Palettes[5]);

            EnableSaveButton();
        }

        private void UpdatePreviewBitmap()
        {
        }

        private void EnableSaveButton()
        {
            // Whether saving is allowed depends only on the metadata being filled in, not on the
            // palette rows.
            buttonSave.Enabled = assetMetaData.IsPopulated();
        }
    }
}
