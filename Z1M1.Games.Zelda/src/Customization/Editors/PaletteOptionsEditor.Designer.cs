namespace Z1M1.Games.Zelda.Customization.Editors
{
    partial class PaletteOptionsEditor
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
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBoxCustomSpritePalettes = new System.Windows.Forms.CheckBox();
            this.layoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.layoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBoxCustomSpritePalettes
            // 
            this.checkBoxCustomSpritePalettes.Location = new System.Drawing.Point(3, 3);
            this.checkBoxCustomSpritePalettes.Name = "checkBoxCustomSpritePalettes";
            this.checkBoxCustomSpritePalettes.Size = new System.Drawing.Size(216, 24);
            this.checkBoxCustomSpritePalettes.TabIndex = 0;
            this.checkBoxCustomSpritePalettes.Text = "Customize Sprite Palettes";
            this.checkBoxCustomSpritePalettes.UseVisualStyleBackColor = true;
            this.checkBoxCustomSpritePalettes.CheckedChanged += new System.EventHandler(this.checkBoxCustomSpritePalettes_CheckedChanged);
            // 
            // layoutPanel
            // 
            this.layoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.layoutPanel.AutoScroll = true;
            this.layoutPanel.Controls.Add(this.checkBoxCustomSpritePalettes);
            this.layoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.layoutPanel.Location = new System.Drawing.Point(16, 16);
            this.layoutPanel.Name = "layoutPanel";
            this.layoutPanel.Size = new System.Drawing.Size(384, 472);
            this.layoutPanel.TabIndex = 14;
            this.layoutPanel.WrapContents = false;
            // 
            // PaletteOptionsEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutPanel);
            this.Name = "PaletteOptionsEditor";
            this.Size = new System.Drawing.Size(416, 512);
            this.Load += new System.EventHandler(this.this_Load);
            this.layoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckBox checkBoxCustomSpritePalettes;
        private System.Windows.Forms.FlowLayoutPanel layoutPanel;
    }
}
