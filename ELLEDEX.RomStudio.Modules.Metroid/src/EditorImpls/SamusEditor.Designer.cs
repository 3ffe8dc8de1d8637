namespace ELLEDEX.RomStudio.Modules.Metroid.EditorImpls
{
	partial class SamusEditor
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button buttonImport;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textName;
		private System.Windows.Forms.TextBox textCreator;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button buttonSave;
		private System.Windows.Forms.Button buttonImportFromRom;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.CheckBox checkSuitless;
		private ELLEDEX.RomStudio.Common.Controls.ColorRowCtl colorRow1;
		private ELLEDEX.RomStudio.Common.Controls.ColorRowCtl colorRow2;
		private ELLEDEX.RomStudio.Common.Controls.ColorRowCtl colorRow3;
		private System.Windows.Forms.Button buttonMode0;
		private System.Windows.Forms.Button buttonMode1;
		private System.Windows.Forms.Button buttonMode2;
		private System.Windows.Forms.Button buttonMode3;
		private ELLEDEX.RomStudio.Common.Controls.Previewer previewer1;
		private System.Windows.Forms.Button buttonPatch;
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.buttonImport = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.textName = new System.Windows.Forms.TextBox();
			this.textCreator = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.buttonSave = new System.Windows.Forms.Button();
			this.buttonImportFromRom = new System.Windows.Forms.Button();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.buttonMode0 = new System.Windows.Forms.Button();
			this.buttonMode1 = new System.Windows.Forms.Button();
			this.buttonMode2 = new System.Windows.Forms.Button();
			this.buttonMode3 = new System.Windows.Forms.Button();
			this.checkSuitless = new System.Windows.Forms.CheckBox();
			this.colorRow3 = new ELLEDEX.RomStudio.Common.Controls.ColorRowCtl();
			this.colorRow2 = new ELLEDEX.RomStudio.Common.Controls.ColorRowCtl();
			this.colorRow1 = new ELLEDEX.RomStudio.Common.Controls.ColorRowCtl();
			this.previewer1 = new ELLEDEX.RomStudio.Common.Controls.Previewer();
			this.buttonPatch = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// buttonImport
			// 
			this.buttonImport.Location = new System.Drawing.Point(16, 104);
			this.buttonImport.Name = "buttonImport";
			this.buttonImport.Size = new System.Drawing.Size(184, 24);
			this.buttonImport.TabIndex = 5;
			this.buttonImport.Text = "Import from image...";
			this.buttonImport.UseVisualStyleBackColor = true;
			this.buttonImport.Click += new System.EventHandler(this.buttonImport_Click);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(184, 23);
			this.label1.TabIndex = 0;
			this.label1.Text = "Name:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textName
			// 
			this.textName.Location = new System.Drawing.Point(16, 40);
			this.textName.Name = "textName";
			this.textName.Size = new System.Drawing.Size(184, 20);
			this.textName.TabIndex = 1;
			this.textName.Validated += new System.EventHandler(this.textName_Validated);
			// 
			// textCreator
			// 
			this.textCreator.Location = new System.Drawing.Point(208, 40);
			this.textCreator.Name = "textCreator";
			this.textCreator.Size = new System.Drawing.Size(184, 20);
			this.textCreator.TabIndex = 3;
			this.textCreator.Validated += new System.EventHandler(this.textCreator_Validated);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(208, 16);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(184, 23);
			this.label2.TabIndex = 2;
			this.label2.Text = "Creator:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// buttonSave
			// 
			this.buttonSave.Enabled = false;
			this.buttonSave.Location = new System.Drawing.Point(16, 376);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Size = new System.Drawing.Size(184, 24);
			this.buttonSave.TabIndex = 14;
			this.buttonSave.Text = "Save...";
			this.buttonSave.UseVisualStyleBackColor = true;
			this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
			// 
			// buttonImportFromRom
			// 
			this.buttonImportFromRom.Location = new System.Drawing.Point(16, 136);
			this.buttonImportFromRom.Name = "buttonImportFromRom";
			this.buttonImportFromRom.Size = new System.Drawing.Size(184, 24);
			this.buttonImportFromRom.TabIndex = 6;
			this.buttonImportFromRom.Text = "Import from ROM...";
			this.buttonImportFromRom.UseVisualStyleBackColor = true;
			this.buttonImportFromRom.Click += new System.EventHandler(this.buttonImportFromRom_Click);
			// 
			// buttonMode0
			// 
			this.buttonMode0.Location = new System.Drawing.Point(208, 256);
			this.buttonMode0.Name = "buttonMode0";
			this.buttonMode0.Size = new System.Drawing.Size(40, 24);
			this.buttonMode0.TabIndex = 7;
			this.buttonMode0.Text = "N";
			this.toolTip1.SetToolTip(this.buttonMode0, "Normal");
			this.buttonMode0.UseVisualStyleBackColor = true;
			this.buttonMode0.Click += new System.EventHandler(this.buttonMode0_Click);
			// 
			// buttonMode1
			// 
			this.buttonMode1.Location = new System.Drawing.Point(256, 256);
			this.buttonMode1.Name = "buttonMode1";
			this.buttonMode1.Size = new System.Drawing.Size(40, 24);
			this.buttonMode1.TabIndex = 8;
			this.buttonMode1.Text = "N+M";
			this.toolTip1.SetToolTip(this.buttonMode1, "Normal + Missile mode");
			this.buttonMode1.UseVisualStyleBackColor = true;
			this.buttonMode1.Click += new System.EventHandler(this.buttonMode1_Click);
			// 
			// buttonMode2
			// 
			this.buttonMode2.Location = new System.Drawing.Point(304, 256);
			this.buttonMode2.Name = "buttonMode2";
			this.buttonMode2.Size = new System.Drawing.Size(40, 24);
			this.buttonMode2.TabIndex = 9;
			this.buttonMode2.Text = "V";
			this.toolTip1.SetToolTip(this.buttonMode2, "Varia");
			this.buttonMode2.UseVisualStyleBackColor = true;
			this.buttonMode2.Click += new System.EventHandler(this.buttonMode2_Click);
			// 
			// buttonMode3
			// 
			this.buttonMode3.Location = new System.Drawing.Point(352, 256);
			this.buttonMode3.Name = "buttonMode3";
			this.buttonMode3.Size = new System.Drawing.Size(40, 24);
			this.buttonMode3.TabIndex = 10;
			this.buttonMode3.Text = "V+M";
			this.toolTip1.SetToolTip(this.buttonMode3, "Varia + Missile mode");
			this.buttonMode3.UseVisualStyleBackColor = true;
			this.buttonMode3.Click += new System.EventHandler(this.buttonMode3_Click);
			// 
			// checkSuitless
			// 
			this.checkSuitless.Location = new System.Drawing.Point(16, 72);
			this.checkSuitless.Name = "checkSuitless";
			this.checkSuitless.Size = new System.Drawing.Size(184, 24);
			this.checkSuitless.TabIndex = 4;
			this.checkSuitless.Text = "Suitless Mode";
			this.checkSuitless.UseVisualStyleBackColor = true;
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
			this.colorRow3.Location = new System.Drawing.Point(16, 336);
			this.colorRow3.Name = "colorRow3";
			this.colorRow3.Size = new System.Drawing.Size(377, 22);
			this.colorRow3.TabIndex = 13;
			this.colorRow3.MoveUp += new System.EventHandler(this.colorRow3_MoveUp);
			this.colorRow3.ColorChanged += new System.EventHandler(this.colorRow3_ColorChanged);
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
			this.colorRow2.Location = new System.Drawing.Point(16, 312);
			this.colorRow2.Name = "colorRow2";
			this.colorRow2.Size = new System.Drawing.Size(377, 22);
			this.colorRow2.TabIndex = 12;
			this.colorRow2.MoveUp += new System.EventHandler(this.colorRow2_MoveUp);
			this.colorRow2.MoveDown += new System.EventHandler(this.colorRow2_MoveDown);
			this.colorRow2.ColorChanged += new System.EventHandler(this.colorRow2_ColorChanged);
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
			this.colorRow1.Location = new System.Drawing.Point(16, 288);
			this.colorRow1.Name = "colorRow1";
			this.colorRow1.Size = new System.Drawing.Size(377, 22);
			this.colorRow1.TabIndex = 11;
			this.colorRow1.MoveDown += new System.EventHandler(this.colorRow1_MoveDown);
			this.colorRow1.ColorChanged += new System.EventHandler(this.colorRow1_ColorChanged);
			// 
			// previewer1
			// 
			this.previewer1.Location = new System.Drawing.Point(16, 168);
			this.previewer1.Name = "previewer1";
			this.previewer1.Size = new System.Drawing.Size(376, 80);
			this.previewer1.TabIndex = 15;
			// 
			// buttonPatch
			// 
			this.buttonPatch.Location = new System.Drawing.Point(208, 376);
			this.buttonPatch.Name = "buttonPatch";
			this.buttonPatch.Size = new System.Drawing.Size(184, 24);
			this.buttonPatch.TabIndex = 16;
			this.buttonPatch.Text = "Patch ROM...";
			this.buttonPatch.UseVisualStyleBackColor = true;
			this.buttonPatch.Click += new System.EventHandler(this.buttonPatch_Click);
			// 
			// SamusEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(409, 417);
			this.Controls.Add(this.buttonPatch);
			this.Controls.Add(this.previewer1);
			this.Controls.Add(this.buttonMode3);
			this.Controls.Add(this.buttonMode2);
			this.Controls.Add(this.buttonMode1);
			this.Controls.Add(this.buttonMode0);
			this.Controls.Add(this.colorRow3);
			this.Controls.Add(this.colorRow2);
			this.Controls.Add(this.colorRow1);
			this.Controls.Add(this.checkSuitless);
			this.Controls.Add(this.buttonImportFromRom);
			this.Controls.Add(this.buttonSave);
			this.Controls.Add(this.textCreator);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.textName);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.buttonImport);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SamusEditor";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Samus Asset";
			this.Load += new System.EventHandler(this.this_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
