/*
 * A modal WinForms dialog edits one items asset: its name and creator come from two text boxes,
 * its tile data comes from an image file or a ROM, and it can be saved to an asset file or written
 * into a ROM. ShowEditor sets the asset and shows the dialog, and the Load event then fills the
 * controls and draws the preview. Each action first calls UpdateAsset so the text boxes reach the
 * asset. Each import redraws the preview, which also rechecks the save button.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ELLEDEX.RomStudio.Modules.Zelda.AssetImpls;
using ELLEDEX.RomStudio.Common;
using ELLEDEX.RomStudio.Common.Controls;
using ELLEDEX.RomStudio.Common.Dialogs;
using ELLEDEX.RomStudio.Common.AssetBases;
using ELLEDEX.RomStudio.Common.Models;
using FenvoNix.RomEditing.Zelda;

namespace ELLEDEX.RomStudio.Modules.Zelda.EditorImpls
{
    /// <summary>
    /// Implements IEditor through ShowEditor; the form holds one asset in _itemsAsset for its whole
    /// life, and every handler reads or writes that same object.
    /// </summary>
    public class ItemsEditor : Form, IEditor
    {
        private ItemsAsset _itemsAsset;
        private System.ComponentModel.IContainer components;
        private Button buttonSave;
        private TextBox textCreator;
        private Label label2;
        private TextBox textName;
        private Label label1;
        private Button buttonImport;
        private Button buttonImportFromRom;
        private ToolTip toolTip1;
        private Previewer previewer;
        private Button buttonPatch;

        public ItemsEditor()
        {
            InitializeComponent();
        }

        public void ShowEditor(IAsset asset)
        {
            // An asset of any other type, or null, leaves the field null; this_Load then puts a
            // fresh ItemsAsset in its place, so the handlers always have an asset.
            _itemsAsset = asset as ItemsAsset;
            // ShowDialog blocks until the form closes, so the Load event runs inside this call,
            // after the field is set.
            this.ShowDialog();
        }

        private void this_Load(object sender, EventArgs e)
        {
            if (_itemsAsset == null)
            {
                _itemsAsset = new ItemsAsset();
            }

            // Controls are filled before the preview so the save-button check in
            // UpdatePreviewBitmap sees the asset's name and creator.
            this.UpdateControls();
            this.UpdatePreviewBitmap();
        }

        private void textName_Validated(object sender, EventArgs e)
        {
            // Validated fires when focus leaves the box, so clearing either box disables saving
            // from then on.
            this.UpdateAsset();
            this.EnableSaveButton();
        }

        private void textCreator_Validated(object sender, EventArgs e)
        {
            this.UpdateAsset();
            this.EnableSaveButton();
        }

        private void buttonImportFromImage_Click(object sender, EventArgs e)
        {
            UpdateAsset();

            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Image Files|*.bmp;*.png";

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Import the data.  Ignore the palette.
                    Color[] palette;
                    // The layout for the import comes from the cached Items.ImportDef resource,
                    // the same one the preview uses to draw the tiles back. If ImportTiles throws,
                    // SetTileData is not reached and the asset keeps its old tiles.
                    _itemsAsset.SetTileData(TileDataClient.ImportTiles(ResourceFactory.GetResource<ImportDef>("Items.ImportDef"), dialog.FileName, out palette));
                    UpdatePreviewBitmap();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            // Runs whether the user picked a file or cancelled, because the catch above stops any
            // error from leaving the method.
            dialog.Dispose();
        }

        private void buttonImportFromRom_Click(object sender, EventArgs e)
        {
            this.UpdateAsset();

            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Legend of Zelda ROM File|*.nes";

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // A new ZeldaEditor is loaded from the chosen file only to copy its item tiles
                    // into the asset.
                    ZeldaEditor editor = new ZeldaEditor();
                    editor.LoadFromRom(dialog.FileName);
                    _itemsAsset.ReadTiles(editor);
                    this.UpdatePreviewBitmap();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            dialog.Dispose();
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // Text typed into a box that still has focus has not been validated yet, so it is
            // copied in here before the name and creator are used.
            this.UpdateAsset();

            // Get an asset filename to save to.
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "Asset Files|*.asset";
            // Spaces are removed from both parts, so creator "Red Team" and name "Item Set 2"
            // suggest RedTeam.ItemSet2.ZeldaItems.asset, which the user may still change.
            string creator = _itemsAsset.Creator.Replace(" ", "");
            string name = _itemsAsset.Name.Replace(" ", "");
            dialog.FileName = String.Format("{0}.{1}.ZeldaItems.asset", creator, name);

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    AssetClient.SaveAsset(dialog.FileName, _itemsAsset);
                    MessageBox.Show("The asset was sucessfully saved.", "Result", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            dialog.Dispose();
        }

        private void buttonPatch_Click(object sender, EventArgs e)
        {
            this.UpdateAsset();

            RomPatchDlg dialog = new RomPatchDlg();

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    string source = dialog.SourceFile;
                    string target = dialog.TargetFile;

                    // The tiles are written into an editor loaded from the source ROM, and
                    // PatchRom then gets both the source and target paths chosen in the dialog.
                    ZeldaEditor editor = new ZeldaEditor();
                    editor.LoadFromRom(source);
                    _itemsAsset.WriteTiles(editor);
                    editor.PatchRom(source, target);
                    MessageBox.Show("The ROM was sucessfully patched.", "Result", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            dialog.Dispose();
        }

        private void UpdateControls()
        {
            textName.Text = _itemsAsset.Name;
            textCreator.Text = _itemsAsset.Creator;
        }

        private void UpdateAsset()
        {
            _itemsAsset.Creator = textCreator.Text;
            _itemsAsset.Name = textName.Text;
        }

        private void UpdatePreviewBitmap()
        {
            // The preview uses this fixed four-shade gray palette, not the palette of an imported
            // image.
            Color[] colors = new Color[]
            {
                PaletteColors.Black,
                PaletteColors.DarkGray,
                PaletteColors.LightGray,
                PaletteColors.White
            };

            // Called here so that each redraw also rechecks the button.
            this.EnableSaveButton();
            Image bitmap = ResourceFactory.GetResource<ImportDef>("Items.ImportDef").CreateBitmap(_itemsAsset.GetTileData(), colors);
            previewer.SetImage(bitmap);
        }

        private void EnableSaveButton()
        {
            // Text made only of spaces still counts as filled.
            buttonSave.Enabled = (textName.Text != "" && textCreator.Text != "");
        }

        /// <summary>
        /// Disposes the container that owns the tooltip, then lets Form dispose the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls, places them on a fixed-size dialog, and wires the click, Validated
        /// and Load handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.buttonSave = new Button();
            this.textCreator = new TextBox();
            this.label2 = new Label();
            this.textName = new TextBox();
            this.label1 = new Label();
            this.buttonImport = new Button();
            this.buttonImportFromRom = new Button();
            this.toolTip1 = new ToolTip(this.components);
            this.previewer = new Previewer();
            this.buttonPatch = new Button();
            this.SuspendLayout();
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new Point(16, 232);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new Size(184, 24);
            this.buttonSave.TabIndex = 12;
            this.buttonSave.Text = "Save...";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new EventHandler(this.buttonSave_Click);
            // 
            // textCreator
            // 
            this.textCreator.Location = new Point(208, 40);
            this.textCreator.MaxLength = 40;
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
            // textName
            // 
            this.textName.Location = new Point(16, 40);
            this.textName.MaxLength = 40;
            this.textName.Name = "textName";
            this.textName.Size = new Size(184, 20);
            this.textName.TabIndex = 1;
            this.textName.Validated += new EventHandler(this.textName_Validated);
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
            // buttonImport
            // 
            this.buttonImport.Location = new Point(16, 72);
            this.buttonImport.Name = "buttonImport";
            this.buttonImport.Size = new Size(184, 24);
            this.buttonImport.TabIndex = 4;
            this.buttonImport.Text = "Import from image...";
            this.buttonImport.UseVisualStyleBackColor = true;
            this.buttonImport.Click += new EventHandler(this.buttonImportFromImage_Click);
            // 
            // buttonImportFromRom
            // 
            this.buttonImportFromRom.Location = new Point(16, 104);
            this.buttonImportFromRom.Name = "buttonImportFromRom";
            this.buttonImportFromRom.Size = new Size(184, 24);
            this.buttonImportFromRom.TabIndex = 5;
            this.buttonImportFromRom.Text = "Import from ROM...";
            this.buttonImportFromRom.UseVisualStyleBackColor = true;
            this.buttonImportFromRom.Click += new EventHandler(this.buttonImportFromRom_Click);
            // 
            // previewer
            // 
            this.previewer.Location = new Point(16, 136);
            this.previewer.Name = "previewer";
            this.previewer.Size = new Size(376, 80);
            this.previewer.TabIndex = 24;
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
            this.Controls.Add(this.previewer);
            this.Controls.Add(this.buttonImportFromRom);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.textCreator);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonImport);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ItemsEditor";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Zelda Items Asset";
            this.Load += new EventHandler(this.this_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
