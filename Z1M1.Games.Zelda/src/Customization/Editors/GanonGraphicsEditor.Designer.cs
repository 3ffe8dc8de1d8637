namespace Z1M1.Games.Zelda.Customization.Editors
{
    partial class GanonGraphicsEditor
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
                _previewPhase1?.Dispose();
                _previewPhase2?.Dispose();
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
            this.pictureBoxPreview = new System.Windows.Forms.PictureBox();
            this.checkCustomPalette = new System.Windows.Forms.CheckBox();
            this.panelCustomPalette = new System.Windows.Forms.Panel();
            this.paletteEditor2 = new Z1M1.Common.Controls.PaletteEditor();
            this.paletteEditor1 = new Z1M1.Common.Controls.PaletteEditor();
            this.checkBoxUseCustomSprite = new System.Windows.Forms.CheckBox();
            this.layoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.comboSpriteSets = new System.Windows.Forms.ComboBox();
            this.labelCredit = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview)).BeginInit();
            this.panelCustomPalette.SuspendLayout();
            this.layoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBoxPreview
            // 
            this.pictureBoxPreview.BackColor = System.Drawing.Color.Black;
            this.pictureBoxPreview.Location = new System.Drawing.Point(3, 60);
            this.pictureBoxPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxPreview.Name = "pictureBoxPreview";
            this.pictureBoxPreview.Size = new System.Drawing.Size(296, 176);
            this.pictureBoxPreview.TabIndex = 3;
            this.pictureBoxPreview.TabStop = false;
            this.pictureBoxPreview.Visible = false;
            this.pictureBoxPreview.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxPreview_Paint);
            // 
            // checkCustomPalette
            // 
            this.checkCustomPalette.Location = new System.Drawing.Point(3, 266);
            this.checkCustomPalette.Name = "checkCustomPalette";
            this.checkCustomPalette.Size = new System.Drawing.Size(216, 24);
            this.checkCustomPalette.TabIndex = 2;
            this.checkCustomPalette.Text = "Customize Palette";
            this.checkCustomPalette.UseVisualStyleBackColor = true;
            this.checkCustomPalette.CheckedChanged += new System.EventHandler(this.checkCustomPalette_CheckedChanged);
            // 
            // panelCustomPalette
            // 
            this.panelCustomPalette.Controls.Add(this.paletteEditor2);
            this.panelCustomPalette.Controls.Add(this.paletteEditor1);
            this.panelCustomPalette.Location = new System.Drawing.Point(3, 296);
            this.panelCustomPalette.Name = "panelCustomPalette";
            this.panelCustomPalette.Size = new System.Drawing.Size(344, 72);
            this.panelCustomPalette.TabIndex = 3;
            this.panelCustomPalette.Visible = false;
            // 
            // paletteEditor2
            // 
            this.paletteEditor2.AllowRandom = true;
            this.paletteEditor2.Location = new System.Drawing.Point(0, 24);
            this.paletteEditor2.Name = "paletteEditor2";
            this.paletteEditor2.PaletteName = "Phase 2 colors:";
            this.paletteEditor2.Random = false;
            this.paletteEditor2.Size = new System.Drawing.Size(320, 24);
            this.paletteEditor2.TabIndex = 1;
            // 
            // paletteEditor1
            // 
            this.paletteEditor1.AllowRandom = true;
            this.paletteEditor1.Location = new System.Drawing.Point(0, 0);
            this.paletteEditor1.Name = "paletteEditor1";
            this.paletteEditor1.PaletteName = "Phase 1 colors:";
            this.paletteEditor1.Random = false;
            this.paletteEditor1.Size = new System.Drawing.Size(320, 24);
            this.paletteEditor1.TabIndex = 0;
            // 
            // checkBoxUseCustomSprite
            // 
            this.checkBoxUseCustomSprite.Location = new System.Drawing.Point(3, 3);
            this.checkBoxUseCustomSprite.Name = "checkBoxUseCustomSprite";
            this.checkBoxUseCustomSprite.Size = new System.Drawing.Size(216, 24);
            this.checkBoxUseCustomSprite.TabIndex = 6;
            this.checkBoxUseCustomSprite.Text = "Use Custom Sprite";
            this.checkBoxUseCustomSprite.UseVisualStyleBackColor = true;
            this.checkBoxUseCustomSprite.CheckedChanged += new System.EventHandler(this.checkBoxUseCustomSprite_CheckedChanged);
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
            this.layoutPanel.Controls.Add(this.checkCustomPalette);
            this.layoutPanel.Controls.Add(this.panelCustomPalette);
            this.layoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.layoutPanel.Location = new System.Drawing.Point(16, 16);
            this.layoutPanel.Name = "layoutPanel";
            this.layoutPanel.Size = new System.Drawing.Size(384, 472);
            this.layoutPanel.TabIndex = 7;
            this.layoutPanel.WrapContents = false;
            // 
            // comboSpriteSets
            // 
            this.comboSpriteSets.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSpriteSets.FormattingEnabled = true;
            this.comboSpriteSets.Location = new System.Drawing.Point(3, 33);
            this.comboSpriteSets.Name = "comboSpriteSets";
            this.comboSpriteSets.Size = new System.Drawing.Size(296, 21);
            this.comboSpriteSets.TabIndex = 15;
            this.comboSpriteSets.Visible = false;
            this.comboSpriteSets.SelectedIndexChanged += new System.EventHandler(this.comboSpriteSets_SelectedIndexChanged);
            // 
            // labelCredit
            // 
            this.labelCredit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCredit.Location = new System.Drawing.Point(3, 239);
            this.labelCredit.Name = "labelCredit";
            this.labelCredit.Size = new System.Drawing.Size(293, 24);
            this.labelCredit.TabIndex = 13;
            this.labelCredit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelCredit.Visible = false;
            // 
            // GanonGraphicsEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutPanel);
            this.Name = "GanonGraphicsEditor";
            this.Size = new System.Drawing.Size(416, 512);
            this.Load += new System.EventHandler(this.this_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview)).EndInit();
            this.panelCustomPalette.ResumeLayout(false);
            this.layoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.PictureBox pictureBoxPreview;
        private System.Windows.Forms.CheckBox checkCustomPalette;
        private System.Windows.Forms.Panel panelCustomPalette;
        private System.Windows.Forms.CheckBox checkBoxUseCustomSprite;
        private System.Windows.Forms.FlowLayoutPanel layoutPanel;
        private Z1M1.Common.Controls.PaletteEditor paletteEditor2;
        private Z1M1.Common.Controls.PaletteEditor paletteEditor1;
        private System.Windows.Forms.Label labelCredit;
        private System.Windows.Forms.ComboBox comboSpriteSets;
    }
}
