namespace ELLEDEX.RomStudio.Modules.Metroid
{
	partial class AreaColorThemeEditor
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button buttonSave;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Panel flowLayoutPanel1;
		private Common.Controls.AssetMetaData assetMetaData;
		private Common.Controls.ThemePaletteRow themePaletteRow1;
		private Common.Controls.ThemePaletteRow themePaletteRow2;
		private Common.Controls.ThemePaletteRow themePaletteRow3;
		private Common.Controls.ThemePaletteRow themePaletteRow4;
		private Common.Controls.ThemePaletteRow themePaletteRow5;
		private Common.Controls.ThemePaletteRow themePaletteRow6;
		private System.Windows.Forms.Button buttonPatchROM;
		private System.Windows.Forms.Button buttonImportFromROM;
		private System.Windows.Forms.PictureBox picPreview;
		private Common.Controls.ThemePaletteRow themePaletteRow7;
		private System.Windows.Forms.CheckBox checkBoxAltPalette;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.buttonSave = new System.Windows.Forms.Button();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.flowLayoutPanel1 = new System.Windows.Forms.Panel();
			this.checkBoxAltPalette = new System.Windows.Forms.CheckBox();
			this.themePaletteRow7 = new Common.Controls.ThemePaletteRow();
			this.picPreview = new System.Windows.Forms.PictureBox();
			this.assetMetaData = new Common.Controls.AssetMetaData();
			this.buttonImportFromROM = new System.Windows.Forms.Button();
			this.themePaletteRow1 = new Common.Controls.ThemePaletteRow();
			this.themePaletteRow2 = new Common.Controls.ThemePaletteRow();
			this.themePaletteRow3 = new Common.Controls.ThemePaletteRow();
			this.themePaletteRow4 = new Common.Controls.ThemePaletteRow();
			this.themePaletteRow5 = new Common.Controls.ThemePaletteRow();
			this.themePaletteRow6 = new Common.Controls.ThemePaletteRow();
			this.buttonPatchROM = new System.Windows.Forms.Button();
			this.flowLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picPreview)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonSave
			// 
			this.buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonSave.Enabled = false;
			this.buttonSave.Location = new System.Drawing.Point(128, 576);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Size = new System.Drawing.Size(160, 24);
			this.buttonSave.TabIndex = 14;
			this.buttonSave.Text = "Save Asset...";
			this.buttonSave.UseVisualStyleBackColor = true;
			this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.flowLayoutPanel1.Controls.Add(this.checkBoxAltPalette);
			this.flowLayoutPanel1.Controls.Add(this.themePaletteRow7);
			this.flowLayoutPanel1.Controls.Add(this.picPreview);
			this.flowLayoutPanel1.Controls.Add(this.assetMetaData);
			this.flowLayoutPanel1.Controls.Add(this.buttonImportFromROM);
			this.flowLayoutPanel1.Controls.Add(this.themePaletteRow1);
			this.flowLayoutPanel1.Controls.Add(this.themePaletteRow2);
			this.flowLayoutPanel1.Controls.Add(this.themePaletteRow3);
			this.flowLayoutPanel1.Controls.Add(this.themePaletteRow4);
			this.flowLayoutPanel1.Controls.Add(this.themePaletteRow5);
			this.flowLayoutPanel1.Controls.Add(this.themePaletteRow6);
			this.flowLayoutPanel1.Controls.Add(this.buttonPatchROM);
			this.flowLayoutPanel1.Location = new System.Drawing.Point(8, 8);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(400, 552);
			this.flowLayoutPanel1.TabIndex = 28;
			// 
			// checkBoxAltPalette
			// 
			this.checkBoxAltPalette.Location = new System.Drawing.Point(16, 144);
			this.checkBoxAltPalette.Name = "checkBoxAltPalette";
			this.checkBoxAltPalette.Size = new System.Drawing.Size(208, 24);
			this.checkBoxAltPalette.TabIndex = 13;
			this.checkBoxAltPalette.Text = "View / Edit Alternate BGR Palettes";
			this.checkBoxAltPalette.UseVisualStyleBackColor = true;
			this.checkBoxAltPalette.CheckedChanged += new System.EventHandler(this.checkBoxAltPalette_CheckedChanged);
			// 
			// themePaletteRow7
			// 
			this.themePaletteRow7.Color0 = 0;
			this.themePaletteRow7.Color1 = 0;
			this.themePaletteRow7.Color2 = 0;
			this.themePaletteRow7.Location = new System.Drawing.Point(16, 320);
			this.themePaletteRow7.Name = "themePaletteRow7";
			this.themePaletteRow7.PaletteName = "Sprites # 3";
			this.themePaletteRow7.Size = new System.Drawing.Size(368, 22);
			this.themePaletteRow7.TabIndex = 12;
			// 
			// picPreview
			// 
			this.picPreview.BackColor = System.Drawing.Color.Black;
			this.picPreview.Location = new System.Drawing.Point(16, 352);
			this.picPreview.Name = "picPreview";
			this.picPreview.Size = new System.Drawing.Size(368, 144);
			this.picPreview.TabIndex = 11;
			this.picPreview.TabStop = false;
			// 
			// assetMetaData
			// 
			this.assetMetaData.AssetAdaptedBy = "";
			this.assetMetaData.AssetCategory = "";
			this.assetMetaData.AssetName = "";
			this.assetMetaData.AssetOriginalBy = "";
			this.assetMetaData.Location = new System.Drawing.Point(3, 3);
			this.assetMetaData.Name = "assetMetaData";
			this.assetMetaData.Size = new System.Drawing.Size(392, 104);
			this.assetMetaData.TabIndex = 0;
			this.assetMetaData.Validated += new System.EventHandler(this.assetMetaData_Validated);
			// 
			// buttonImportFromROM
			// 
			this.buttonImportFromROM.Location = new System.Drawing.Point(120, 112);
			this.buttonImportFromROM.Name = "buttonImportFromROM";
			this.buttonImportFromROM.Size = new System.Drawing.Size(160, 24);
			this.buttonImportFromROM.TabIndex = 10;
			this.buttonImportFromROM.Text = "Import from ROM...";
			this.buttonImportFromROM.UseVisualStyleBackColor = true;
			this.buttonImportFromROM.Click += new System.EventHandler(this.buttonImportFromROM_Click);
			// 
			// themePaletteRow1
			// 
			this.themePaletteRow1.Color0 = 0;
			this.themePaletteRow1.Color1 = 0;
			this.themePaletteRow1.Color2 = 0;
			this.themePaletteRow1.Location = new System.Drawing.Point(16, 176);
			this.themePaletteRow1.Name = "themePaletteRow1";
			this.themePaletteRow1.PaletteName = "Backgrounds # 0";
			this.themePaletteRow1.Size = new System.Drawing.Size(368, 22);
			this.themePaletteRow1.TabIndex = 1;
			// 
			// themePaletteRow2
			// 
			this.themePaletteRow2.Color0 = 0;
			this.themePaletteRow2.Color1 = 0;
			this.themePaletteRow2.Color2 = 0;
			this.themePaletteRow2.Location = new System.Drawing.Point(16, 200);
			this.themePaletteRow2.Name = "themePaletteRow2";
			this.themePaletteRow2.PaletteName = "Backgrounds # 1";
			this.themePaletteRow2.Size = new System.Drawing.Size(368, 22);
			this.themePaletteRow2.TabIndex = 2;
			// 
			// themePaletteRow3
			// 
			this.themePaletteRow3.Color0 = 0;
			this.themePaletteRow3.Color1 = 0;
			this.themePaletteRow3.Color2 = 0;
			this.themePaletteRow3.Location = new System.Drawing.Point(16, 224);
			this.themePaletteRow3.Name = "themePaletteRow3";
			this.themePaletteRow3.PaletteName = "Backgrounds # 2";
			this.themePaletteRow3.Size = new System.Drawing.Size(368, 22);
			this.themePaletteRow3.TabIndex = 3;
			// 
			// themePaletteRow4
			// 
			this.themePaletteRow4.Color0 = 0;
			this.themePaletteRow4.Color1 = 0;
			this.themePaletteRow4.Color2 = 0;
			this.themePaletteRow4.Location = new System.Drawing.Point(16, 248);
			this.themePaletteRow4.Name = "themePaletteRow4";
			this.themePaletteRow4.PaletteName = "Backgrounds # 3";
			this.themePaletteRow4.Size = new System.Drawing.Size(368, 22);
			this.themePaletteRow4.TabIndex = 4;
			// 
			// themePaletteRow5
			// 
			this.themePaletteRow5.Color0 = 0;
			this.themePaletteRow5.Color1 = 0;
			this.themePaletteRow5.Color2 = 0;
			this.themePaletteRow5.Location = new System.Drawing.Point(16, 272);
			this.themePaletteRow5.Name = "themePaletteRow5";
			this.themePaletteRow5.PaletteName = "Sprites # 1";
			this.themePaletteRow5.Size = new System.Drawing.Size(368, 22);
			this.themePaletteRow5.TabIndex = 5;
			// 
			// themePaletteRow6
			// 
			this.themePaletteRow6.Color0 = 0;
			this.themePaletteRow6.Color1 = 0;
			this.themePaletteRow6.Color2 = 0;
			this.themePaletteRow6.Location = new System.Drawing.Point(16, 296);
			this.themePaletteRow6.Name = "themePaletteRow6";
			this.themePaletteRow6.PaletteName = "Sprites # 2";
			this.themePaletteRow6.Size = new System.Drawing.Size(368, 22);
			this.themePaletteRow6.TabIndex = 6;
			// 
			// buttonPatchROM
			// 
			this.buttonPatchROM.Location = new System.Drawing.Point(120, 512);
			this.buttonPatchROM.Name = "buttonPatchROM";
			this.buttonPatchROM.Size = new System.Drawing.Size(160, 24);
			this.buttonPatchROM.TabIndex = 9;
			this.buttonPatchROM.Text = "Patch ROM...";
			this.buttonPatchROM.UseVisualStyleBackColor = true;
			this.buttonPatchROM.Click += new System.EventHandler(this.buttonPatchROM_Click);
			// 
			// AreaColorThemeEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(416, 616);
			this.Controls.Add(this.flowLayoutPanel1);
			this.Controls.Add(this.buttonSave);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AreaColorThemeEditor";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Overworld Color Theme";
			this.Load += new System.EventHandler(this.this_Load);
			this.flowLayoutPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picPreview)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
