namespace Z1M1.Games.Metroid.Customization.Editors
{
	partial class BackgroundGraphicsEditor
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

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
			if (disposing)
			{
				_zebesPreview?.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.comboZebesGfx = new System.Windows.Forms.ComboBox();
			this.pictureBoxPreview = new System.Windows.Forms.PictureBox();
			this.checkBoxUseCustomZebesGfx = new System.Windows.Forms.CheckBox();
			this.layoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.labelCredit = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview)).BeginInit();
			this.layoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// comboZebesGfx
			// 
			this.comboZebesGfx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboZebesGfx.FormattingEnabled = true;
			this.comboZebesGfx.Location = new System.Drawing.Point(3, 33);
			this.comboZebesGfx.Name = "comboZebesGfx";
			this.comboZebesGfx.Size = new System.Drawing.Size(296, 21);
			this.comboZebesGfx.TabIndex = 1;
			this.comboZebesGfx.Visible = false;
			this.comboZebesGfx.SelectedIndexChanged += new System.EventHandler(this.comboZebesGfx_SelectedIndexChanged);
			// 
			// pictureBoxPreview
			// 
			this.pictureBoxPreview.BackColor = System.Drawing.Color.Black;
			this.pictureBoxPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBoxPreview.Location = new System.Drawing.Point(3, 60);
			this.pictureBoxPreview.Name = "pictureBoxPreview";
			this.pictureBoxPreview.Size = new System.Drawing.Size(296, 256);
			this.pictureBoxPreview.TabIndex = 3;
			this.pictureBoxPreview.TabStop = false;
			this.pictureBoxPreview.Visible = false;
			this.pictureBoxPreview.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxPreview_Paint);
			// 
			// checkBoxUseCustomZebesGfx
			// 
			this.checkBoxUseCustomZebesGfx.Location = new System.Drawing.Point(3, 3);
			this.checkBoxUseCustomZebesGfx.Name = "checkBoxUseCustomZebesGfx";
			this.checkBoxUseCustomZebesGfx.Size = new System.Drawing.Size(216, 24);
			this.checkBoxUseCustomZebesGfx.TabIndex = 6;
			this.checkBoxUseCustomZebesGfx.Text = "Use Custom Zebes Graphics";
			this.checkBoxUseCustomZebesGfx.UseVisualStyleBackColor = true;
			this.checkBoxUseCustomZebesGfx.CheckedChanged += new System.EventHandler(this.checkBoxUseCustomZebesGfx_CheckedChanged);
			// 
			// layoutPanel1
			// 
			this.layoutPanel1.AutoScroll = true;
			this.layoutPanel1.Controls.Add(this.checkBoxUseCustomZebesGfx);
			this.layoutPanel1.Controls.Add(this.comboZebesGfx);
			this.layoutPanel1.Controls.Add(this.pictureBoxPreview);
			this.layoutPanel1.Controls.Add(this.labelCredit);
			this.layoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.layoutPanel1.Location = new System.Drawing.Point(16, 16);
			this.layoutPanel1.Name = "layoutPanel1";
			this.layoutPanel1.Size = new System.Drawing.Size(368, 400);
			this.layoutPanel1.TabIndex = 7;
			this.layoutPanel1.WrapContents = false;
			// 
			// labelCredit
			// 
			this.labelCredit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelCredit.Location = new System.Drawing.Point(3, 319);
			this.labelCredit.Name = "labelCredit";
			this.labelCredit.Size = new System.Drawing.Size(293, 24);
			this.labelCredit.TabIndex = 13;
			this.labelCredit.Text = "---";
			this.labelCredit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelCredit.Visible = false;
			// 
			// BackgroundGraphicsEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.layoutPanel1);
			this.Name = "BackgroundGraphicsEditor";
			this.Size = new System.Drawing.Size(400, 512);
			this.Load += new System.EventHandler(this.this_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview)).EndInit();
			this.layoutPanel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.ComboBox comboZebesGfx;
		private System.Windows.Forms.PictureBox pictureBoxPreview;
		private System.Windows.Forms.CheckBox checkBoxUseCustomZebesGfx;
		private System.Windows.Forms.FlowLayoutPanel layoutPanel1;
		private System.Windows.Forms.Label labelCredit;
	}
}
