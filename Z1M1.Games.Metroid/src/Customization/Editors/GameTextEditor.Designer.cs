namespace Z1M1.Games.Metroid.Customization.Editors
{
    partial class GameTextEditor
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
            this.checkBoxUseCustomText = new System.Windows.Forms.CheckBox();
            this.layoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.textBoxGameWin8 = new System.Windows.Forms.TextBox();
            this.textBoxGameWin7 = new System.Windows.Forms.TextBox();
            this.textBoxGameWin6 = new System.Windows.Forms.TextBox();
            this.textBoxGameWin5 = new System.Windows.Forms.TextBox();
            this.textBoxGameWin4 = new System.Windows.Forms.TextBox();
            this.textBoxGameWin3 = new System.Windows.Forms.TextBox();
            this.textBoxGameWin2 = new System.Windows.Forms.TextBox();
            this.textBoxGameWin1 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.layoutPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBoxUseCustomText
            // 
            this.checkBoxUseCustomText.Location = new System.Drawing.Point(3, 3);
            this.checkBoxUseCustomText.Name = "checkBoxUseCustomText";
            this.checkBoxUseCustomText.Size = new System.Drawing.Size(216, 24);
            this.checkBoxUseCustomText.TabIndex = 0;
            this.checkBoxUseCustomText.Text = "Use Custom Text";
            this.checkBoxUseCustomText.UseVisualStyleBackColor = true;
            this.checkBoxUseCustomText.CheckedChanged += new System.EventHandler(this.checkBoxUseCustomText_CheckedChanged);
            // 
            // layoutPanel
            // 
            this.layoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.layoutPanel.AutoScroll = true;
            this.layoutPanel.Controls.Add(this.checkBoxUseCustomText);
            this.layoutPanel.Controls.Add(this.panel1);
            this.layoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.layoutPanel.Location = new System.Drawing.Point(16, 16);
            this.layoutPanel.Name = "layoutPanel";
            this.layoutPanel.Size = new System.Drawing.Size(384, 472);
            this.layoutPanel.TabIndex = 14;
            this.layoutPanel.WrapContents = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.textBoxGameWin8);
            this.panel1.Controls.Add(this.textBoxGameWin7);
            this.panel1.Controls.Add(this.textBoxGameWin6);
            this.panel1.Controls.Add(this.textBoxGameWin5);
            this.panel1.Controls.Add(this.textBoxGameWin4);
            this.panel1.Controls.Add(this.textBoxGameWin3);
            this.panel1.Controls.Add(this.textBoxGameWin2);
            this.panel1.Controls.Add(this.textBoxGameWin1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Location = new System.Drawing.Point(3, 33);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(341, 287);
            this.panel1.TabIndex = 3;
            this.panel1.Visible = false;
            // 
            // textBoxGameWin8
            // 
            this.textBoxGameWin8.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxGameWin8.Location = new System.Drawing.Point(8, 208);
            this.textBoxGameWin8.MaxLength = 6;
            this.textBoxGameWin8.Name = "textBoxGameWin8";
            this.textBoxGameWin8.Size = new System.Drawing.Size(216, 20);
            this.textBoxGameWin8.TabIndex = 11;
            this.textBoxGameWin8.Validated += new System.EventHandler(this.textBoxGameWin_Validated);
            // 
            // textBoxGameWin7
            // 
            this.textBoxGameWin7.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxGameWin7.Location = new System.Drawing.Point(8, 184);
            this.textBoxGameWin7.MaxLength = 24;
            this.textBoxGameWin7.Name = "textBoxGameWin7";
            this.textBoxGameWin7.Size = new System.Drawing.Size(216, 20);
            this.textBoxGameWin7.TabIndex = 10;
            this.textBoxGameWin7.Validated += new System.EventHandler(this.textBoxGameWin_Validated);
            // 
            // textBoxGameWin6
            // 
            this.textBoxGameWin6.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxGameWin6.Location = new System.Drawing.Point(8, 160);
            this.textBoxGameWin6.MaxLength = 18;
            this.textBoxGameWin6.Name = "textBoxGameWin6";
            this.textBoxGameWin6.Size = new System.Drawing.Size(216, 20);
            this.textBoxGameWin6.TabIndex = 9;
            this.textBoxGameWin6.Validated += new System.EventHandler(this.textBoxGameWin_Validated);
            // 
            // textBoxGameWin5
            // 
            this.textBoxGameWin5.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxGameWin5.Location = new System.Drawing.Point(8, 136);
            this.textBoxGameWin5.MaxLength = 24;
            this.textBoxGameWin5.Name = "textBoxGameWin5";
            this.textBoxGameWin5.Size = new System.Drawing.Size(216, 20);
            this.textBoxGameWin5.TabIndex = 8;
            this.textBoxGameWin5.Validated += new System.EventHandler(this.textBoxGameWin_Validated);
            // 
            // textBoxGameWin4
            // 
            this.textBoxGameWin4.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxGameWin4.Location = new System.Drawing.Point(8, 112);
            this.textBoxGameWin4.MaxLength = 6;
            this.textBoxGameWin4.Name = "textBoxGameWin4";
            this.textBoxGameWin4.Size = new System.Drawing.Size(216, 20);
            this.textBoxGameWin4.TabIndex = 7;
            this.textBoxGameWin4.Validated += new System.EventHandler(this.textBoxGameWin_Validated);
            // 
            // textBoxGameWin3
            // 
            this.textBoxGameWin3.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxGameWin3.Location = new System.Drawing.Point(8, 88);
            this.textBoxGameWin3.MaxLength = 23;
            this.textBoxGameWin3.Name = "textBoxGameWin3";
            this.textBoxGameWin3.Size = new System.Drawing.Size(216, 20);
            this.textBoxGameWin3.TabIndex = 6;
            this.textBoxGameWin3.Validated += new System.EventHandler(this.textBoxGameWin_Validated);
            // 
            // textBoxGameWin2
            // 
            this.textBoxGameWin2.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxGameWin2.Location = new System.Drawing.Point(8, 64);
            this.textBoxGameWin2.MaxLength = 26;
            this.textBoxGameWin2.Name = "textBoxGameWin2";
            this.textBoxGameWin2.Size = new System.Drawing.Size(216, 20);
            this.textBoxGameWin2.TabIndex = 5;
            this.textBoxGameWin2.Validated += new System.EventHandler(this.textBoxGameWin_Validated);
            // 
            // textBoxGameWin1
            // 
            this.textBoxGameWin1.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxGameWin1.Location = new System.Drawing.Point(8, 40);
            this.textBoxGameWin1.MaxLength = 8;
            this.textBoxGameWin1.Name = "textBoxGameWin1";
            this.textBoxGameWin1.Size = new System.Drawing.Size(216, 20);
            this.textBoxGameWin1.TabIndex = 3;
            this.textBoxGameWin1.Validated += new System.EventHandler(this.textBoxGameWin_Validated);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 23);
            this.label2.TabIndex = 4;
            this.label2.Text = "Game Win Text:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // GameTextEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutPanel);
            this.Name = "GameTextEditor";
            this.Size = new System.Drawing.Size(416, 512);
            this.Load += new System.EventHandler(this.this_Load);
            this.layoutPanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.CheckBox checkBoxUseCustomText;
        private System.Windows.Forms.FlowLayoutPanel layoutPanel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox textBoxGameWin2;
        private System.Windows.Forms.TextBox textBoxGameWin1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxGameWin8;
        private System.Windows.Forms.TextBox textBoxGameWin7;
        private System.Windows.Forms.TextBox textBoxGameWin6;
        private System.Windows.Forms.TextBox textBoxGameWin5;
        private System.Windows.Forms.TextBox textBoxGameWin4;
        private System.Windows.Forms.TextBox textBoxGameWin3;
    }
}
