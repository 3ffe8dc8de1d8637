/*
 * Modal editor for a ColorThemeAsset's name, category and credit fields and its palette rows, with
 * buttons to import from a ROM, patch a ROM or save the asset. ShowEditor stores the asset and
 * opens the dialog, and Load then fills the controls. UpdateControls copies asset to controls and
 * UpdateAsset copies controls back. The _altPalette flag decides whether the first four rows show
 * palettes 0–3 or 7–10, while rows five to seven always show palettes 4–6.
 */
using System;
using System.Windows.Forms;

using FenvoNix.RomEditing.Metroid;

using ELLEDEX.RomStudio.Common;
using ELLEDEX.RomStudio.Common.AssetBases;


namespace ELLEDEX.RomStudio.Modules.Metroid
{
    /// <summary>
    /// Moves one three-colour palette between a flat byte array and an Int32[3].
    /// </summary>
    internal static class Internal
    {
        /// <summary>
        /// Copies the three bytes after offset into dest and skips the byte at offset itself, so
        /// offset 4 reads bytes 5, 6 and 7.
        /// </summary>
        public static void ReadPalette(Int32 offset, Byte[] from, Int32[] dest)
        {
            dest[0] = from[offset + 1];
            dest[1] = from[offset + 2];
            dest[2] = from[offset + 3];
        }

        /// <summary>
        /// Mirror of ReadPalette: from[0..2] go to bytes offset+1 to offset+3, and the byte at
        /// offset is left as it was.
        /// </summary>
        public static void WritePalette(Int32 offset, Int32[] from, Byte[] dest)
        {
            dest[offset + 1] = (Byte)from[0];
            dest[offset + 2] = (Byte)from[1];
            dest[offset + 3] = (Byte)from[2];
        }
    }

    public partial class AreaColorThemeEditor : AssetEditorBase, IEditor
	{
#region Fields and Initialization

		/// <summary>
		/// Null when the asset passed to ShowEditor is not a ColorThemeAsset.
		/// </summary>
		private ColorThemeAsset _asset;
		/// <summary>
		/// When true, rows one to four are bound to the alternate background palettes 7–10 instead
		/// of 0–3.
		/// </summary>
		private Boolean _altPalette;

		public AreaColorThemeEditor()
		{
			InitializeComponent();
		}

		public void ShowEditor(IAsset asset)
		{
			_asset = asset as ColorThemeAsset;
			// The alternate-palette checkbox is usable only for SplitAreaColorTheme assets.
			this.checkBoxAltPalette.Enabled = asset is AssetImpls.SplitAreaColorTheme;

			ShowDialog();
		}

#endregion


#region Event Handlers

		private void this_Load(object sender, EventArgs e)
		{
			// Replaces the title set in InitializeComponent.
			this.Text = "Area Color Theme";

			UpdateControls();
			UpdatePreviewBitmap();
		}

		private void assetMetaData_Validated(object sender, EventArgs e)
		{
			// Metadata edits reach the asset first, then Save is re-enabled or disabled from the
			// new values.
			this.UpdateAsset();
			this.EnableSaveButton();
		}

		private void buttonImportFromROM_Click(object sender, EventArgs e)
		{
			// After the import the controls and preview are refreshed from the asset.
			this.HandleImportFromRom(_asset);

			UpdateControls();
			UpdatePreviewBitmap();
		}

		private void checkBoxAltPalette_CheckedChanged(object sender, EventArgs e)
		{
			// Must run before the flag flips so that rows one to four are saved into the slots
			// they were showing; reversing the order would write them into the other set.
			UpdateAsset();

			_altPalette = checkBoxAltPalette.Checked;

			UpdateControls();
			UpdatePreviewBitmap();
		}

		private void buttonPatchROM_Click(object sender, EventArgs e)
		{
			this.HandleExportToRom(_asset);
		}

		private void buttonSave_Click(object sender, EventArgs e)
		{
			this.HandleSaveAsset(_asset);
		}

#endregion


#region Update Methods

		protected override void UpdateAsset()
		{
			_asset.Name = this.assetMetaData.AssetName;
			_asset.Category = this.assetMetaData.AssetCategory;
			_asset.AdaptedBy = this.assetMetaData.AssetAdaptedBy;
			_asset.OriginalBy = this.assetMetaData.AssetOriginalBy;

			if (_altPalette)
			{
				_asset.Palettes[7] = this.themePaletteRow1.GetPalette();
				_asset.Palettes[8] = this.themePaletteRow2.GetPalette();
				_asset.Palettes[9] = this.themePaletteRow3.GetPalette();
				_asset.Palettes[10] = this.themePaletteRow4.GetPalette();
			}
			else
			{
				_asset.Palettes[0] = this.themePaletteRow1.GetPalette();
				_asset.Palettes[1] = this.themePaletteRow2.GetPalette();
				_asset.Palettes[2] = this.themePaletteRow3.GetPalette();
				_asset.Palettes[3] = this.themePaletteRow4.GetPalette();
			}

			_asset.Palettes[4] = this.themePaletteRow5.GetPalette();
			_asset.Palettes[5] = this.themePaletteRow6.GetPalette();
			_asset.Palettes[6] = this.themePaletteRow7.GetPalette();
		}

		protected override void UpdateControls()
		{
			this.assetMetaData.AssetName = _asset.Name;
			this.assetMetaData.AssetCategory = _asset.Category;
			this.assetMetaData.AssetAdaptedBy = _asset.AdaptedBy;
			this.assetMetaData.AssetOriginalBy = _asset.OriginalBy;

			if (_altPalette)
			{
				this.themePaletteRow1.SetPalette(_asset.Palettes[7]);
				this.themePaletteRow2.SetPalette(_asset.Palettes[8]);
				this.themePaletteRow3.SetPalette(_asset.Palettes[9]);
				this.themePaletteRow4.SetPalette(_asset.Palettes[10]);
			}
			else
			{
				this.themePaletteRow1.SetPalette(_asset.Palettes[0]);
				this.themePaletteRow2.SetPalette(_asset.Palettes[1]);
				this.themePaletteRow3.SetPalette(_asset.Palettes[2]);
				this.themePaletteRow4.SetPalette(_asset.Palettes[3]);
			}

			this.themePaletteRow5.SetPalette(_asset.Palettes[4]);
			this.themePaletteRow6.SetPalette(_asset.Palettes[5]);
			this.themePaletteRow7.SetPalette(_asset.Palettes[6]);

			EnableSaveButton();
		}

		private void UpdatePreviewBitmap()
		{
		}

#endregion


#region Helper Methods

		/// <summary>
		/// Save is enabled only while IsPopulated reports the metadata fields as filled.
		/// </summary>
		private void EnableSaveButton()
		{
			this.buttonSave.Enabled = this.assetMetaData.IsPopulated();
		}

#endregion
	}
}
