/*
 * A dialog that edits a Metroid items asset through name and creator boxes, a tile preview and
 * buttons that move the asset's tiles to and from an image file, a Metroid cartridge image or an
 * .asset file. Every button handler first copies the boxes into the shared _itemsAsset with
 * UpdateAsset, then works on that field. After the tiles change, UpdatePreviewBitmap redraws the
 * preview in four fixed grays and resets the Save button. ShowEditor must set the field before the
 * dialog opens, because Load reads it; a failing action is shown in a message box and the dialog
 * stays open.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ELLEDEX.RomStudio.Common;
using ELLEDEX.RomStudio.Common.Dialogs;
using ELLEDEX.RomStudio.Common.Models;
using FenvoNix.RomEditing.Metroid;
using ELLEDEX.RomStudio.Modules.Metroid.AssetImpls;
using ELLEDEX.RomStudio.Common.Controls;

namespace ELLEDEX.RomStudio.Modules.Metroid.EditorImpls
{
    public class ItemsEditor : Form, IEditor
    {
        public ItemsEditor()
        {
            InitializeComponent();
        }

        #region Fields

        private string _romFileName;
        /// <summary>
        /// The one asset every handler reads and writes; it is never null once Load has run.
        /// </summary>
        private ItemsAsset _itemsAsset;

        #endregion

        #region Event Handlers

        /// <summary>
        /// ShowEditor stores the asset with "as", so a null or non-ItemsAsset argument leaves the
        /// field null. Load runs inside ShowDialog, after that assignment, and starts a fresh asset
        /// in that case.
        /// </summary>
        private void this_Load(object sender, EventArgs e)
        {
            if (_itemsAsset == null)
            {
                _itemsAsset = new ItemsAsset();
            }

            // The text boxes are filled first, so the Save button state set during the preview
            // refresh sees the loaded name and creator.
            UpdateControls();
            UpdatePreviewBitmap();
        }

        /// <summary>
        /// Validated runs when focus leaves the box, so the asset and the Save button follow each
        /// edit without waiting for a button.
        /// </summary>
        private void textName_Validated(object sender, EventArgs e)
        {
            UpdateAsset();
            EnableSaveButton();
        }

        private void textCreator_Validated(object sender, EventArgs e)
        {
            UpdateAsset();
            EnableSaveButton();
        }

        private void buttonImport_Click(object sender, EventArgs e)
        {
            // The text boxes are copied into the asset before any action, so it holds the current
            // name and creator even if a box's Validated event has not run yet.
            UpdateAsset();

            var of = new OpenFileDialog();
            of.Filter = "Image Files|*.bmp;*.png";
            if (of.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    Color[] colors;
                    // The palette returned here is not used: pixels become colour numbers by the
                    // image's own colours ordered darkest first. For example, an image holding
                    // only black and white gives white colour 1, not 3, and more than four colours
                    // throws and lands in the message box below. Numbers the definition does not
                    // place stay null in the array handed to SetTileData.
                    var tiles = TileDataClient.ImportTiles(ResourceFactory.GetResource<ImportDef>("Items.ImportDef"), of.FileName, out colors);

                    _itemsAsset.SetTileData(tiles);
                    UpdatePreviewBitmap();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void buttonImportFromRom_Click(object sender, EventArgs e)
        {
            UpdateAsset();

            var of = new OpenFileDialog();
            of.Filter = "Metroid ROM File|*.nes";
            if (of.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    _romFileName = of.FileName;

                    // A new MetroidEditor is made for each import; if LoadFromRom throws,
                    // ReadTiles is skipped and the asset keeps its previous tiles.
                    var editor = new MetroidEditor();
                    editor.LoadFromRom(of.FileName);

                    _itemsAsset.ReadTiles(editor);
                    UpdatePreviewBitmap();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void buttonExport_Click(object sender, EventArgs e)
        {
            UpdateAsset();

            var sf = new SaveFileDialog();
            sf.Filter = "Image Files|*.bmp;*.png";
            if (sf.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // These are the same four grays as the preview, evenly spaced in steps of 85
                    // from black at index 0 to white at index 3. This makes the exported image
                    // match what is shown.
                    var colors = new Color[4];
                    colors[0] = Color.Black;
                    colors[1] = Color.FromArgb(85, 85, 85);
                    colors[2] = Color.FromArgb(170, 170, 170);
                    colors[3] = Color.FromArgb(255, 255, 255);

                    // ExportTiles fills the background with colour 0, then draws each placed tile.
                    // The file is BMP when the chosen name ends in .bmp and PNG otherwise.
                    TileDataClient.ExportTiles(_itemsAsset.GetTileData(), ResourceFactory.GetResource<ImportDef>("Items.ImportDef"), colors, sf.FileName);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            UpdateAsset();

            var sf = new SaveFileDialog();
            sf.Filter = "Asset Files|*.asset";

            // Spaces are removed from the suggested file name. For example, creator "A B" and name
            // "Big Boots" give "AB.BigBoots.MetroidItems.asset".
            var creator = _itemsAsset.Creator.Replace(" ", "");
            var name = _itemsAsset.Name.Replace(" ", "");
            // The Save button only checks for empty boxes, so a name of spaces alone gives a
            // double dot, e.g. "AB..MetroidItems.asset".
            sf.FileName = string.Format("{0}.{1}.MetroidItems.asset", creator, name);

            if (sf.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The file records ItemsAsset as its assembly-qualified Type together with the
                    // name and creator; Category and OriginalBy are written only when set.
                    AssetClient.SaveAsset(sf.FileName, _itemsAsset);
                    MessageBox.Show("The asset was sucessfully saved.", "Result", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void buttonPatch_Click(object sender, EventArgs e)
        {
            UpdateAsset();

            var dlg = new RomPatchDlg();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    var sourceFile = dlg.SourceFile;
                    var targetFile = dlg.TargetFile;

                    var editor = new MetroidEditor();
                    // The ROM is loaded from the source file and the tiles are written into the
                    // editor before PatchRom runs. PatchRom writes the result to the target file.
                    editor.LoadFromRom(sourceFile);

                    // WriteTiles changes only the editor's in-memory image, so a failure before
                    // PatchRom leaves both files as they were.
                    _itemsAsset.WriteTiles(editor);

                    editor.PatchRom(sourceFile, targetFile);
                    MessageBox.Show("The ROM was sucessfully patched.", "Result", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// This is the reverse of UpdateAsset and is called only on Load. The boxes start from the
        /// asset, so an asset passed to ShowEditor shows its saved name and creator.
        /// </summary>
        private void UpdateControls()
        {
            textName.Text = _itemsAsset.Name;
            textCreator.Text = _itemsAsset.Creator;
        }

        /// <summary>
        /// Every button handler calls this first. Validated may not have run when a button is
        /// clicked with the mouse while a box still has focus.
        /// </summary>
        private void UpdateAsset()
        {
            _itemsAsset.Creator = textCreator.Text;
            _itemsAsset.Name = textName.Text;
        }

        private void UpdatePreviewBitmap()
        {
            var colors = new Color[4];
            colors[0] = Color.Black;
            colors[1] = Color.FromArgb(85, 85, 85);
            colors[2] = Color.FromArgb(170, 170, 170);
            colors[3] = Color.FromArgb(255, 255, 255);

            // Called on every preview refresh, so the button state also follows the name and
            // creator filled in on load.
            EnableSaveButton();
            // The import definition is fetched on every refresh. CreateBitmap clears to colours[0]
            // (black) before it draws each placed tile, so the preview matches the exported image.
            previewer1.SetImage(ResourceFactory.GetResource<ImportDef>("Items.ImportDef").CreateBitmap(_itemsAsset.GetTileData(), colors));
        }

        private void EnableSaveButton()
        {
            // This checks the text boxes rather than the asset. Text made only of spaces still
            // counts as filled in.
            buttonSave.Enabled = (textName.Text != "" && textCreator.Text != "");
        }

        #endregion

        #region IEditor Members

        /// <summary>
        /// ShowDialog blocks until the form closes and raises Load inside it, after the field is
        /// set; this method returns only when the editor is closed.
        /// </summary>
        public void ShowEditor(IAsset asset)
        {
            this._itemsAsset = asset as ItemsAsset;
            this.ShowDialog();
        }

        #endregion

        #region Designer

        private IContainer components;
        private Button buttonImport;
        private Button buttonExport;
        private Label label1;
        private TextBox textName;
        private TextBox textCreator;
        private Label label2;
        private Button buttonSave;
        private Button buttonImportFromRom;
        private ToolTip toolTip1;
        private Previewer previewer1;
        private Button buttonPatch;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Save button starts disabled, and Load's first preview refresh enables it when both
        /// boxes hold text. The Validated and Click handlers are wired here, so renaming a handler
        /// needs the matching change in this method.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonImport = new Button();
            this.buttonExport = new Button();
            this.label1 = new Label();
            this.textName = new TextBox();
            this.textCreator = new TextBox();
            this.label2 = new Label();
            this.buttonSave = new Button();
            this.buttonImportFromRom = new Button();
            this.toolTip1 = new ToolTip();
            this.previewer1 = new Previewer();
            this.buttonPatch = new Button();
            this.SuspendLayout();
            //
            // buttonImport
            //
            this.buttonImport.Location = new Point(16, 72);
            this.buttonImport.Name = "buttonImport";
            this.buttonImport.Size = new Size(184, 24);
            this.buttonImport.TabIndex = 5;
            this.buttonImport.Text = "Import from image...";
            this.buttonImport.UseVisualStyleBackColor = true;
            this.buttonImport.Click += new EventHandler(this.buttonImport_Click);
            //
            // buttonExport
            //
            this.buttonExport.Location = new Point(208, 72);
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.Size = new Size(184, 24);
            this.buttonExport.TabIndex = 7;
            this.buttonExport.Text = "Export to image...";
            this.buttonExport.UseVisualStyleBackColor = true;
            this.buttonExport.Click += new EventHandler(this.buttonExport_Click);
            //
            // label1
            //
            this.label1.Location = new Point(16, 16);
            this.label1.Name = "label1";
            this.label1.Size = new Size(184, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "Name:";
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            //
            // textName
            //
            this.textName.Location = new Point(16, 40);
            this.textName.Name = "textName";
            this.textName.Size = new Size(184, 20);
            this.textName.TabIndex = 1;
            this.textName.Validated += new EventHandler(this.textName_Validated);
            //
            // textCreator
            //
            this.textCreator.Location = new Point(208, 40);
            this.textCreator.Name = "textCreator";
            this.textCreator.Size = new Size(184, 20);
            this.textCreator.TabIndex = 3;
            this.textCreator.Validated += new EventHandler(this.textCreator_Validated);
            //
            // label2
            //
            this.label2.Location = new Point(208, 16);
            this.label2.Name = "label2";
            this.label2.Size = new Size(184, 23);
            this.label2.TabIndex = 2;
            this.label2.Text = "Creator:";
            this.label2.TextAlign = ContentAlignment.MiddleLeft;
            //
            // buttonSave
            //
            this.buttonSave.Enabled = false;
            this.buttonSave.Location = new Point(16, 232);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new Size(184, 24);
            this.buttonSave.TabIndex = 14;
            this.buttonSave.Text = "Save...";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new EventHandler(this.buttonSave_Click);
            //
            // buttonImportFromRom
            //
            this.buttonImportFromRom.Location = new Point(16, 104);
            this.buttonImportFromRom.Name = "buttonImportFromRom";
            this.buttonImportFromRom.Size = new Size(184, 24);
            this.buttonImportFromRom.TabIndex = 6;
            this.buttonImportFromRom.Text = "Import from ROM...";
            this.buttonImportFromRom.UseVisualStyleBackColor = true;
            this.buttonImportFromRom.Click += new EventHandler(this.buttonImportFromRom_Click);
            //
            // previewer1
            //
            this.previewer1.Location = new Point(16, 136);
            this.previewer1.Name = "previewer1";
            this.previewer1.Size = new Size(376, 80);
            this.previewer1.TabIndex = 17;
            //
            // buttonPatch
            //
            this.buttonPatch.Location = new Point(208, 232);
            this.buttonPatch.Name = "buttonPatch";
            this.buttonPatch.Size = new Size(184, 24);
            this.buttonPatch.TabIndex = 26;
            this.buttonPatch.Text = "Patch ROM...";
            this.buttonPatch.UseVisualStyleBackColor = true;
            this.buttonPatch.Click += new EventHandler(this.buttonPatch_Click);
            //
            // ItemsEditor
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(409, 273);
            this.Controls.Add(this.buttonPatch);
            this.Controls.Add(this.previewer1);
            this.Controls.Add(this.buttonImportFromRom);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.textCreator);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonImport);
            this.Controls.Add(this.buttonExport);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ItemsEditor";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Metroid Items Asset";
            this.Load += new EventHandler(this.this_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
