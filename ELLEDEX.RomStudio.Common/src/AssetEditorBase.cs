using System;
using System.Windows.Forms;
using ELLEDEX.RomStudio.Common.Dialogs;

namespace ELLEDEX.RomStudio.Common
{
    /// <summary>
    /// Base of the editor forms whose asset reads and writes the cartridge image itself
    /// (CreateEditor, ReadData, WriteData). Each action first stores the form's controls in the
    /// asset; after an import the form refreshes its controls from the asset.
    /// </summary>
    public abstract class AssetEditorBase : Form
    {
        protected abstract void UpdateAsset();

        protected abstract void UpdateControls();

        /// <summary>
        /// Asks for an image and reads the asset from it; a failure is shown and leaves the rest of
        /// the asset as it was.
        /// </summary>
        protected void HandleImportFromRom(IAsset asset)
        {
            UpdateAsset();

            var dlg = new OpenFileDialog();
            dlg.Filter = "NES ROM Files|*.nes";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    var editor = asset.CreateEditor();
                    editor.LoadFromRom(dlg.FileName);
                    asset.ReadData(editor);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Writes the asset into the source image loaded in memory and saves that as the target;
        /// the source file is left unchanged.
        /// </summary>
        protected void HandleExportToRom(IAsset asset)
        {
            UpdateAsset();

            var dlg = new RomPatchDlg();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    var editor = asset.CreateEditor();
                    editor.LoadFromRom(dlg.SourceFile);
                    asset.WriteData(editor);
                    editor.PatchRom(dlg.SourceFile, dlg.TargetFile);
                    MessageBox.Show("The ROM was successfully patched.", "Result", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// The suggested file name is adapter, name and asset type without spaces, e.g.
        /// "AB.DarkWorld.OverworldColorTheme.asset".
        /// </summary>
        protected void HandleSaveAsset(IAsset asset)
        {
            UpdateAsset();

            var dlg = new SaveFileDialog();
            dlg.Filter = "Asset Files|*.asset";
            dlg.FileName = string.Format("{0}.{1}.{2}.asset", asset.AdaptedBy.Replace(" ", ""), asset.Name.Replace(" ", ""), asset.GetType().Name);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    AssetClient.SaveAsset(dlg.FileName, asset);
                    MessageBox.Show("The asset was successfully saved.", "Result", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
    }
}
