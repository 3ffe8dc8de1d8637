/*
 * A modal WinForms dialog that edits a LinkAsset: its tile data, a name and creator, and three
 * colour rows. Each row holds a purpose label and one palette value for each of the normal, blue
 * ring and red ring outfits. UpdateAsset copies the text boxes and rows into the asset, and
 * UpdateControls copies them back. Each action that reads or replaces the asset first calls
 * UpdateAsset, so row edits made since the last sync are kept. Imports replace the tiles and
 * colours, then refresh the controls and the preview. Row moves swap the controls and the asset
 * slots together.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ELLEDEX.RomStudio.Common;
using ELLEDEX.RomStudio.Common.Controls;
using ELLEDEX.RomStudio.Common.Dialogs;
using ELLEDEX.RomStudio.Common.Models;
using ELLEDEX.RomStudio.Modules.Zelda.AssetImpls;
using FenvoNix.RomEditing;
using FenvoNix.RomEditing.Zelda;

namespace ELLEDEX.RomStudio.Modules.Zelda.EditorImpls
{
    /// <summary>
    /// Callers pass an asset through ShowEditor, which blocks until the dialog closes. Everything
    /// else runs from control events wired in InitializeComponent.
    /// </summary>
    public class LinkEditor : Form, IEditor
    {
        #region Data Members
        /// <summary>
        /// Set by ShowEditor and replaced in this_Load when it is null, so every handler after Load
        /// can use it without a null check. The handlers change this object in place.
        /// </summary>
        private LinkAsset _linkAsset;
        /// <summary>
        /// Selects the outfit shown in the preview: 0 is normal, 1 is blue ring and 2 is red ring.
        /// It starts at 0.
        /// </summary>
        private int _colorMode;
        #endregion

        #region Constructors
        /// <summary>
        /// Only the controls are built here. The asset is first read in this_Load, which runs
        /// during ShowDialog, after ShowEditor has stored it.
        /// </summary>
        public LinkEditor()
        {
            this.InitializeComponent();
        }
        #endregion

        #region IEditor Members
        /// <summary>
        /// When a LinkAsset is passed, the dialog edits that same object, so the caller sees the
        /// changes once ShowDialog returns, even if nothing was saved.
        /// </summary>
        public void ShowEditor(IAsset asset)
        {
            // The "as" cast yields null for any other asset type, and this_Load then starts a
            // fresh LinkAsset.
            this._linkAsset = asset as LinkAsset;
            // The Load event fires inside this call, before the dialog is first shown.
            base.ShowDialog();
        }
        #endregion

        #region Event Handlers
        private void this_Load(object sender, EventArgs e)
        {
            // With no asset given, the dialog edits a new empty one.
            if (this._linkAsset == null)
                this._linkAsset = new LinkAsset();

            // UpdateControls runs first, because the preview reads its colours from the rows
            // rather than from the asset.
            this.UpdateControls();
            this.UpdatePreviewBitmap();
        }

        /// <summary>
        /// Validated fires after the box loses focus and its contents pass validation. UpdateAsset
        /// copies every field, not just the name.
        /// </summary>
        private void textName_Validated(object sender, EventArgs e)
        {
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
            // The current text and colour rows are copied into the asset first. Otherwise
            // UpdateControls after the import would overwrite any unsynced edits with the asset's
            // older values.
            this.UpdateAsset();

            // Only .bmp and .png files can be picked. On Cancel nothing happens, apart from the
            // UpdateAsset sync already done.
            var dlg = new OpenFileDialog();
            dlg.Filter = "Image Files|*.bmp;*.png";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    Color[] palette;
                    // The "Link.ImportDef" resource describes how the image is cut into tiles. The
                    // call also fills palette from the image, and indices 1 to 3 are read below.
                    // Any exception here or below is shown by the catch, and the asset keeps
                    // whatever was already written.
                    var tileData = TileDataClient.ImportTiles(ResourceFactory.GetResource<ImportDef>("Link.ImportDef"), dlg.FileName, out palette);
                    this._linkAsset.SetTileData(tileData);

                    var nesColors = new int[3];
                    // The imported palette is not taken in index order. Index 2 fills slot 0,
                    // index 3 fills slot 1 and index 1 fills slot 2. Index 0 is not read, and the
                    // preview always draws it as black.
                    nesColors[0] = NesPalette.FindMatch(palette[2]);
                    nesColors[1] = NesPalette.FindMatch(palette[3]);
                    nesColors[2] = NesPalette.FindMatch(palette[1]);

                    this._linkAsset.ColorPurpose1 = "Clothing / Mid";
                    this._linkAsset.ColorPurpose2 = "Skin / Light";
                    this._linkAsset.ColorPurpose3 = "Hair / Dark";
                    // The same three colours go to all three outfits, so the blue ring and red
                    // ring previews match normal until the rows are edited.
                    this._linkAsset.NormalColors[0] = nesColors[0];
                    this._linkAsset.NormalColors[1] = nesColors[1];
                    this._linkAsset.NormalColors[2] = nesColors[2];
                    this._linkAsset.BlueRingColors[0] = nesColors[0];
                    this._linkAsset.BlueRingColors[1] = nesColors[1];
                    this._linkAsset.BlueRingColors[2] = nesColors[2];
                    this._linkAsset.RedRingColors[0] = nesColors[0];
                    this._linkAsset.RedRingColors[1] = nesColors[1];
                    this._linkAsset.RedRingColors[2] = nesColors[2];

                    // These two swaps run in this order, each as a position swap. Slots A,B,C
                    // become B,A,C and then B,C,A. Running them in the other order would give
                    // C,A,B.
                    this._linkAsset.SwapColors(1, 2);
                    this._linkAsset.SwapColors(2, 3);

                    // Name and creator were synced at the start, so UpdateControls writes them
                    // back unchanged while the rows take the imported colours.
                    this.UpdateControls();
                    this.UpdatePreviewBitmap();
                }
                catch (Exception exc)
                {
                    MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void buttonImportFromRom_Click(object sender, EventArgs e)
        {
            // As in the image import, this keeps the name, creator and row edits from being
            // overwritten by UpdateControls later.
            this.UpdateAsset();

            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Legend of Zelda ROM File|*.nes";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // A fresh editor is made for each import. It is only read from here, and
                    // nothing is written back to the chosen file.
                    var zeldaEditor = new ZeldaEditor();
                    zeldaEditor.LoadFromRom(dlg.FileName);

                    // The "Link.TileMap" resource tells ImportTiles which tiles to take from the
                    // loaded ROM.
                    var tileData = TileDataClient.ImportTiles(ResourceFactory.GetResource<TileMap>("Link.TileMap"), zeldaEditor);
                    this._linkAsset.SetTileData(tileData);
                    // UpdateControls below pushes these colours into the rows, so the rows and the
                    // asset agree again.
                    this._linkAsset.ReadColors(zeldaEditor);

                    this.UpdateControls();
                    this.UpdatePreviewBitmap();
                }
                catch (Exception exc)
                {
                    MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// The mode buttons only change which outfit column the preview draws. The asset is not
        /// touched.
        /// </summary>
        private void buttonMode0_Click(object sender, EventArgs e)
        {
            this._colorMode = 0;
            this.UpdatePreviewBitmap();
        }

        private void buttonMode1_Click(object sender, EventArgs e)
        {
            this._colorMode = 1;
            this.UpdatePreviewBitmap();
        }

        private void buttonMode2_Click(object sender, EventArgs e)
        {
            this._colorMode = 2;
            this.UpdatePreviewBitmap();
        }

        /// <summary>
        /// SwapColors numbers slots from 1 like the rows, so (1, 2) pairs with rows 1 and 2, which
        /// are array index 0 and 1.
        /// </summary>
        private void colorRow1_MoveDown(object sender, EventArgs e)
        {
            // The row controls and the asset are swapped together. This keeps the rows' contents
            // and the asset's slot order matched.
            ColorRowCtl.SwapValues(this.colorRow1, this.colorRow2);
            this._linkAsset.SwapColors(1, 2);
            this.UpdatePreviewBitmap();
        }

        private void colorRow2_MoveUp(object sender, EventArgs e)
        {
            // Moving row 2 up does the same swap as moving row 1 down.
            ColorRowCtl.SwapValues(this.colorRow1, this.colorRow2);
            this._linkAsset.SwapColors(1, 2);
            this.UpdatePreviewBitmap();
        }

        /// <summary>
        /// Rows 2 and 3 go with slots (2, 3), that is array index 1 and 2.
        /// </summary>
        private void colorRow2_MoveDown(object sender, EventArgs e)
        {
            ColorRowCtl.SwapValues(this.colorRow2, this.colorRow3);
            this._linkAsset.SwapColors(2, 3);
            this.UpdatePreviewBitmap();
        }

        private void colorRow3_MoveUp(object sender, EventArgs e)
        {
            ColorRowCtl.SwapValues(this.colorRow2, this.colorRow3);
            this._linkAsset.SwapColors(2, 3);
            this.UpdatePreviewBitmap();
        }

        private void colorRow1_ColorChanged(object sender, EventArgs e)
        {
            // Colour edits only redraw the preview. The asset's colours catch up only when
            // UpdateAsset next runs.
            this.UpdatePreviewBitmap();
        }

        /// <summary>
        /// Same as row 1: only the preview is redrawn.
        /// </summary>
        private void colorRow2_ColorChanged(object sender, EventArgs e)
        {
            this.UpdatePreviewBitmap();
        }

        private void colorRow3_ColorChanged(object sender, EventArgs e)
        {
            this.UpdatePreviewBitmap();
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // The asset must be refreshed from the controls before it is written, because colour
            // edits are not pushed into it as they happen.
            this.UpdateAsset();

            // The suggested name below can be changed by the user in the dialog.
            var dlg = new SaveFileDialog();
            dlg.Filter = "Asset Files|*.asset";
            // Spaces are removed from both parts of the suggested file name. For example, creator
            // "My Team" and name "Dark Hero" give "MyTeam.DarkHero.Link.asset".
            var creator = this._linkAsset.Creator.Replace(" ", "");
            var name = this._linkAsset.Name.Replace(" ", "");
            // The two parts are joined with dots and ".Link.asset" is added at the end.
            dlg.FileName = string.Format("{0}.{1}.Link.asset", creator, name);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // If the write fails, the message box shows the exception's message and the
                    // dialog stays open. The asset in memory is not changed either way.
                    AssetClient.SaveAsset(dlg.FileName, this._linkAsset);
                    MessageBox.Show("The asset was sucessfully saved.", "Result", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception exc)
                {
                    MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void buttonPatch_Click(object sender, EventArgs e)
        {
            // The rows hold the current colours, so they are copied in before WriteColors reads
            // the asset.
            this.UpdateAsset();

            // The dialog supplies the source and target paths that are read below.
            var dlg = new RomPatchDlg();

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    var sourceFile = dlg.SourceFile;
                    var targetFile = dlg.TargetFile;

                    // A new editor is loaded from the source path on every patch, so edits from an
                    // earlier patch or import are not carried over.
                    var zeldaEditor = new ZeldaEditor();
                    zeldaEditor.LoadFromRom(sourceFile);

                    // Tiles and colours go into the editor loaded from the source image. PatchRom
                    // then writes the result to the target path, so the source file itself is not
                    // the one patched.
                    this._linkAsset.WriteTiles(zeldaEditor);
                    this._linkAsset.WriteColors(zeldaEditor);
                    zeldaEditor.PatchRom(sourceFile, targetFile);

                    MessageBox.Show("The ROM was sucessfully patched.", "Result", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception exc)
                {
                    MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        #endregion

        #region Helper Methods
        /// <summary>
        /// This is the reverse of UpdateAsset. It overwrites every text box and row with the
        /// asset's values.
        /// </summary>
        private void UpdateControls()
        {
            // Row N takes index N-1 of each colour array: Color1 from normal, Color2 from blue
            // ring and Color3 from red ring. The same mapping is used in UpdateAsset and
            // UpdatePreviewBitmap.
            this.textName.Text = this._linkAsset.Name;
            this.textCreator.Text = this._linkAsset.Creator;
            this.colorRow1.ColorPurpose = this._linkAsset.ColorPurpose1;
            this.colorRow1.Color1 = this._linkAsset.NormalColors[0];
            this.colorRow1.Color2 = this._linkAsset.BlueRingColors[0];
            this.colorRow1.Color3 = this._linkAsset.RedRingColors[0];
            this.colorRow2.ColorPurpose = this._linkAsset.ColorPurpose2;
            this.colorRow2.Color1 = this._linkAsset.NormalColors[1];
            this.colorRow2.Color2 = this._linkAsset.BlueRingColors[1];
            this.colorRow2.Color3 = this._linkAsset.RedRingColors[1];
            this.colorRow3.ColorPurpose = this._linkAsset.ColorPurpose3;
            this.colorRow3.Color1 = this._linkAsset.NormalColors[2];
            this.colorRow3.Color2 = this._linkAsset.BlueRingColors[2];
            this.colorRow3.Color3 = this._linkAsset.RedRingColors[2];
        }

        /// <summary>
        /// The rows are the source of truth for colours and purposes. This copies all of them, with
        /// name and creator, into the asset.
        /// </summary>
        private void UpdateAsset()
        {
            // Tile data is not copied here. It only changes through SetTileData in the two
            // imports.
            this._linkAsset.Creator = this.textCreator.Text;
            this._linkAsset.Name = this.textName.Text;
            this._linkAsset.ColorPurpose1 = this.colorRow1.ColorPurpose;
            this._linkAsset.NormalColors[0] = this.colorRow1.Color1;
            this._linkAsset.BlueRingColors[0] = this.colorRow1.Color2;
            this._linkAsset.RedRingColors[0] = this.colorRow1.Color3;
            this._linkAsset.ColorPurpose2 = this.colorRow2.ColorPurpose;
            this._linkAsset.NormalColors[1] = this.colorRow2.Color1;
            this._linkAsset.BlueRingColors[1] = this.colorRow2.Color2;
            this._linkAsset.RedRingColors[1] = this.colorRow2.Color3;
            this._linkAsset.ColorPurpose3 = this.colorRow3.ColorPurpose;
            this._linkAsset.NormalColors[2] = this.colorRow3.Color1;
            this._linkAsset.BlueRingColors[2] = this.colorRow3.Color2;
            this._linkAsset.RedRingColors[2] = this.colorRow3.Color3;
        }

        /// <summary>
        /// The shown handlers set _colorMode only to 0, 1 or 2, so exactly one of the branches
        /// below fills slots 1 to 3.
        /// </summary>
        private void UpdatePreviewBitmap()
        {
            // Slot 0 is always black. Slots 1 to 3 take rows 1 to 3 for the chosen outfit: Color1
            // for normal, Color2 for blue ring and Color3 for red ring.
            var colors = new Color[4];
            colors[0] = Color.Black;

            if (this._colorMode == 0)
            {
                // Colours are read from the row controls rather than the asset, so the preview
                // shows edits that have not been synced yet.
                colors[1] = NesPalette.GetColor(this.colorRow1.Color1);
                colors[2] = NesPalette.GetColor(this.colorRow2.Color1);
                colors[3] = NesPalette.GetColor(this.colorRow3.Color1);
            }
            else if (this._colorMode == 1)
            {
                colors[1] = NesPalette.GetColor(this.colorRow1.Color2);
                colors[2] = NesPalette.GetColor(this.colorRow2.Color2);
                colors[3] = NesPalette.GetColor(this.colorRow3.Color2);
            }
            else if (this._colorMode == 2)
            {
                colors[1] = NesPalette.GetColor(this.colorRow1.Color3);
                colors[2] = NesPalette.GetColor(this.colorRow2.Color3);
                colors[3] = NesPalette.GetColor(this.colorRow3.Color3);
            }

            // Every redraw also rechecks the save button, so it is right after imports and loads.
            this.EnableSaveButton();
            // The bitmap is built from the asset's tiles, through the same "Link.ImportDef"
            // resource the image import uses, with the four-colour array built above. For example,
            // in mode 1 the slots are black, then row 1 Color2, row 2 Color2 and row 3 Color2.
            this.previewer1.SetImage(ResourceFactory.GetResource<ImportDef>("Link.ImportDef").CreateBitmap(this._linkAsset.GetTileData(), colors));
        }

        /// <summary>
        /// This is called after name or creator edits and on every preview redraw. A box that holds
        /// only spaces still counts as filled.
        /// </summary>
        private void EnableSaveButton()
        {
            // Saving needs both a name and a creator, because both parts make up the suggested
            // file name.
            this.buttonSave.Enabled = (this.textName.Text != "")
                && (this.textCreator.Text != "");
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// components owns toolTip1, so disposing the form frees it as well.
        /// </summary>
        private IContainer components;
        private Button buttonSave;
        private TextBox textCreator;
        private Label label2;
        private TextBox textName;
        private Label label1;
        private Button buttonImport;
        private Button buttonImportFromRom;
        private ToolTip toolTip1;
        private ColorRowCtl colorRow1;
        private ColorRowCtl colorRow2;
        private ColorRowCtl colorRow3;
        private Button buttonMode2;
        private Button buttonMode1;
        private Button buttonMode0;
        private Previewer previewer1;
        private Button buttonPatch;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed resources are freed, and only when Dispose is called directly rather
            // than from the finalizer.
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }


        /// <summary>
        /// Besides the layout, this wires every handler. The text boxes raise Validated, and the
        /// buttons raise Click, including buttonImport, which goes to buttonImportFromImage_Click.
        /// The rows raise MoveUp, MoveDown and ColorChanged, and the form's Load goes to this_Load.
        /// Row 1 cannot move up and row 3 cannot move down, so only the four valid move handlers
        /// are attached.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.buttonSave = new Button();
            this.textCreator = new TextBox();
            this.label2 = new Label();
            this.textName = new TextBox();
            this.label1 = new Label();
            this.buttonImport = new Button();
            this.buttonImportFromRom = new Button();
            this.toolTip1 = new ToolTip(this.components);
            this.buttonMode2 = new Button();
            this.buttonMode1 = new Button();
            this.buttonMode0 = new Button();
            this.colorRow1 = new ColorRowCtl();
            this.colorRow2 = new ColorRowCtl();
            this.colorRow3 = new ColorRowCtl();
            this.previewer1 = new Previewer();
            this.buttonPatch = new Button();
            this.SuspendLayout();
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new Point(16, 344);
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
            // buttonMode2
            // 
            this.buttonMode2.Location = new Point(304, 224);
            this.buttonMode2.Name = "buttonMode2";
            this.buttonMode2.Size = new Size(40, 24);
            this.buttonMode2.TabIndex = 8;
            this.buttonMode2.Text = "RR";
            this.toolTip1.SetToolTip(this.buttonMode2, "Red ring");
            this.buttonMode2.UseVisualStyleBackColor = true;
            this.buttonMode2.Click += new EventHandler(this.buttonMode2_Click);
            // 
            // buttonMode1
            // 
            this.buttonMode1.Location = new Point(256, 224);
            this.buttonMode1.Name = "buttonMode1";
            this.buttonMode1.Size = new Size(40, 24);
            this.buttonMode1.TabIndex = 7;
            this.buttonMode1.Text = "BR";
            this.toolTip1.SetToolTip(this.buttonMode1, "Blue ring");
            this.buttonMode1.UseVisualStyleBackColor = true;
            this.buttonMode1.Click += new EventHandler(this.buttonMode1_Click);
            // 
            // buttonMode0
            // 
            this.buttonMode0.Location = new Point(208, 224);
            this.buttonMode0.Name = "buttonMode0";
            this.buttonMode0.Size = new Size(40, 24);
            this.buttonMode0.TabIndex = 6;
            this.buttonMode0.Text = "N";
            this.toolTip1.SetToolTip(this.buttonMode0, "Normal");
            this.buttonMode0.UseVisualStyleBackColor = true;
            this.buttonMode0.Click += new EventHandler(this.buttonMode0_Click);
            // 
            // colorRow1
            // 
            this.colorRow1.CanMoveDown = true;
            this.colorRow1.CanMoveUp = false;
            this.colorRow1.Color1 = 0;
            this.colorRow1.Color2 = 0;
            this.colorRow1.Color3 = 0;
            this.colorRow1.Color4 = 0;
            this.colorRow1.ColorPurpose = "<color purpose>";
            this.colorRow1.Location = new Point(16, 256);
            this.colorRow1.Name = "colorRow1";
            this.colorRow1.Size = new Size(328, 22);
            this.colorRow1.TabIndex = 9;
            this.colorRow1.MoveDown += new EventHandler(this.colorRow1_MoveDown);
            this.colorRow1.ColorChanged += new EventHandler(this.colorRow1_ColorChanged);
            // 
            // colorRow2
            // 
            this.colorRow2.CanMoveDown = true;
            this.colorRow2.CanMoveUp = true;
            this.colorRow2.Color1 = 0;
            this.colorRow2.Color2 = 0;
            this.colorRow2.Color3 = 0;
            this.colorRow2.Color4 = 0;
            this.colorRow2.ColorPurpose = "<color purpose>";
            this.colorRow2.Location = new Point(16, 280);
            this.colorRow2.Name = "colorRow2";
            this.colorRow2.Size = new Size(328, 22);
            this.colorRow2.TabIndex = 10;
            this.colorRow2.MoveUp += new EventHandler(this.colorRow2_MoveUp);
            this.colorRow2.MoveDown += new EventHandler(this.colorRow2_MoveDown);
            this.colorRow2.ColorChanged += new EventHandler(this.colorRow2_ColorChanged);
            // 
            // colorRow3
            // 
            this.colorRow3.CanMoveDown = false;
            this.colorRow3.CanMoveUp = true;
            this.colorRow3.Color1 = 0;
            this.colorRow3.Color2 = 0;
            this.colorRow3.Color3 = 0;
            this.colorRow3.Color4 = 0;
            this.colorRow3.ColorPurpose = "<color purpose>";
            this.colorRow3.Location = new Point(16, 304);
            this.colorRow3.Name = "colorRow3";
            this.colorRow3.Size = new Size(328, 22);
            this.colorRow3.TabIndex = 11;
            this.colorRow3.MoveUp += new EventHandler(this.colorRow3_MoveUp);
            this.colorRow3.ColorChanged += new EventHandler(this.colorRow3_ColorChanged);
            // 
            // previewer1
            // 
            this.previewer1.Location = new Point(16, 136);
            this.previewer1.Name = "previewer1";
            this.previewer1.Size = new Size(376, 80);
            this.previewer1.TabIndex = 24;
            // 
            // buttonPatch
            // 
            this.buttonPatch.Location = new Point(208, 344);
            this.buttonPatch.Name = "buttonPatch";
            this.buttonPatch.Size = new Size(184, 24);
            this.buttonPatch.TabIndex = 25;
            this.buttonPatch.Text = "Patch ROM...";
            this.buttonPatch.UseVisualStyleBackColor = true;
            this.buttonPatch.Click += new EventHandler(this.buttonPatch_Click);
            // 
            // LinkEditor
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(409, 385);
            this.Controls.Add(this.buttonPatch);
            this.Controls.Add(this.previewer1);
            this.Controls.Add(this.buttonMode2);
            this.Controls.Add(this.buttonMode1);
            this.Controls.Add(this.buttonMode0);
            this.Controls.Add(this.colorRow3);
            this.Controls.Add(this.colorRow2);
            this.Controls.Add(this.colorRow1);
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
            this.Name = "LinkEditor";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Link Asset";
            this.Load += new EventHandler(this.this_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
