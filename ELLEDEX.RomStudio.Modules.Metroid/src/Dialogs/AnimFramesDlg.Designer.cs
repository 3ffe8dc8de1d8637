namespace ELLEDEX.RomStudio.Modules.Metroid.Dialogs
{
	partial class AnimFramesDlg
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.listFrames = new System.Windows.Forms.ListBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.buttonEdit = new System.Windows.Forms.Button();
			this.previewer1 = new ELLEDEX.RomStudio.Common.Controls.Previewer();
			this.SuspendLayout();
			// 
			// listFrames
			// 
			this.listFrames.FormattingEnabled = true;
			this.listFrames.IntegralHeight = false;
			this.listFrames.Location = new System.Drawing.Point(24, 56);
			this.listFrames.Name = "listFrames";
			this.listFrames.Size = new System.Drawing.Size(184, 224);
			this.listFrames.TabIndex = 9;
			this.listFrames.SelectedIndexChanged += new System.EventHandler(this.listFrames_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(24, 24);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(184, 23);
			this.label2.TabIndex = 8;
			this.label2.Text = "Animation Frame List:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(224, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(184, 23);
			this.label1.TabIndex = 10;
			this.label1.Text = "Preview:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// buttonEdit
			// 
			this.buttonEdit.Enabled = false;
			this.buttonEdit.Location = new System.Drawing.Point(124, 296);
			this.buttonEdit.Name = "buttonEdit";
			this.buttonEdit.Size = new System.Drawing.Size(184, 24);
			this.buttonEdit.TabIndex = 12;
			this.buttonEdit.Text = "Edit Frame...";
			this.buttonEdit.UseVisualStyleBackColor = true;
			this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
			// 
			// previewer1
			// 
			this.previewer1.BackColor = System.Drawing.Color.FromArgb(128, 128, 255);
			this.previewer1.FlipX = false;
			this.previewer1.FlipY = false;
			this.previewer1.Location = new System.Drawing.Point(224, 56);
			this.previewer1.Name = "previewer1";
			this.previewer1.Size = new System.Drawing.Size(184, 224);
			this.previewer1.TabIndex = 13;
			// 
			// AnimFramesDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(432, 337);
			this.Controls.Add(this.previewer1);
			this.Controls.Add(this.buttonEdit);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.listFrames);
			this.Controls.Add(this.label2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AnimFramesDlg";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Animation Frames";
			this.Load += new System.EventHandler(this.this_Load);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.ListBox listFrames;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button buttonEdit;
		private ELLEDEX.RomStudio.Common.Controls.Previewer previewer1;
	}
}
