namespace Z1M1.Games.Zelda.Customization.Editors
{
    partial class BossGraphicsEditor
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
                _previewRegular?.Dispose();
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
            this.checkBoxUseCustomSprite = new System.Windows.Forms.CheckBox();
            this.pictureBoxPreview = new System.Windows.Forms.PictureBox();
            this.comboSpriteSets = new System.Windows.Forms.ComboBox();
            this.layoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.labelCredit = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview)).BeginInit();
            this.layoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBoxUseCustomSprite
            // 
            this.checkBoxUseCustomSprite.Location = new System.Drawing.Point(3, 3);
            this.checkBoxUseCustomSprite.Name = "checkBoxUseCustomSprite";
            this.checkBoxUseCustomSprite.Size = new System.Drawing.Size(216, 24);
            this.checkBoxUseCustomSprite.TabIndex = 0;
            this.checkBoxUseCustomSprite.Text = "Use Custom Sprites";
            this.checkBoxUseCustomSprite.UseVisualStyleBackColor = true;
            this.checkBoxUseCustomSprite.CheckedChanged += new System.EventHandler(this.checkBoxUseCustomSprite_CheckedChanged);
            // 
            // pictureBoxPreview
            // 
            this.pictureBoxPreview.BackColor = System.Drawing.Color.Black;
            this.pictureBoxPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxPreview.Location = new System.Drawing.Point(3, 60);
            this.pictureBoxPreview.Name = "pictureBoxPreview";
            this.pictureBoxPreview.Size = new System.Drawing.Size(296, 276);
            this.pictureBoxPreview.TabIndex = 10;
            this.pictureBoxPreview.TabStop = false;
            this.pictureBoxPreview.Visible = false;
            this.pictureBoxPreview.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxPreview_Paint);
            // 
            // comboSpriteSets
            // 
            this.comboSpriteSets.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSpriteSets.FormattingEnabled = true;
            this.comboSpriteSets.Location = new System.Drawing.Point(3, 33);
            this.comboSpriteSets.Name = "comboSpriteSets";
            this.comboSpriteSets.Size = new System.Drawing.Size(296, 21);
            this.comboSpriteSets.TabIndex = 1;
            this.comboSpriteSets.Visible = false;
            this.comboSpriteSets.SelectedIndexChanged += new System.EventHandler(this.comboSpriteSets_SelectedIndexChanged);
            // 
            // layoutPanel
            // 
            this.layoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.layoutPanel.AutoScroll = true;
            this.layoutPanel.Controls.Add(this.checkBoxUseCustomSprite);
            this.layoutPanel.Controls.Add(this.comboSpriteSets);
            this.layoutPanel.Controls.Add(this.pictureBoxPreview);
            this.layoutPanel.Controls.Add(this.labelCredit);
            this.layoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.layoutPanel.Location = new System.Drawing.Point(16, 16);
            this.layoutPanel.Name = "layoutPanel";
            this.layoutPanel.Size = new System.Drawing.Size(384, 472);
            this.layoutPanel.TabIndex = 14;
            this.layoutPanel.WrapContents = false;
            // 
            // labelCredit
            // 
            this.labelCredit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCredit.Location = new System.Drawing.Point(3, 339);
            this.labelCredit.Name = "labelCredit";
            this.labelCredit.Size = new System.Drawing.Size(293, 24);
            this.labelCredit.TabIndex = 13;
            this.labelCredit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelCredit.Visible = false;
            // 
            // BossGraphicsEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutPanel);
            this.Name = "BossGraphicsEditor";
            this.Size = new System.Drawing.Size(416, 512);
            this.Load += new System.EventHandler(this.this_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview)).EndInit();
            this.layoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.CheckBox checkBoxUseCustomSprite;
        private System.Windows.Forms.PictureBox pictureBoxPreview;
        private System.Windows.Forms.ComboBox comboSpriteSets;
        private System.Windows.Forms.FlowLayoutPanel layoutPanel;
        private System.Windows.Forms.Label labelCredit;
    }
}
