namespace LOZMX.Launcher.ItemEditors
{
    partial class TogglesEditor
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false</param>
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TogglesEditor));
            this.labelItemName = new System.Windows.Forms.Label();
            this.itemListPanel1 = new LOZMX.Launcher.ItemEditors.ItemListPanel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.picWarn = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picWarn)).BeginInit();
            this.SuspendLayout();
            // 
            // labelItemName
            // 
            this.labelItemName.Location = new System.Drawing.Point(0, 0);
            this.labelItemName.Name = "labelItemName";
            this.labelItemName.Size = new System.Drawing.Size(176, 24);
            this.labelItemName.TabIndex = 16;
            this.labelItemName.Text = "labelItemName";
            this.labelItemName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // itemListPanel1
            // 
            this.itemListPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.itemListPanel1.ColorNo = System.Drawing.SystemColors.Control;
            this.itemListPanel1.ColorYes = System.Drawing.SystemColors.MenuHighlight;
            this.itemListPanel1.Items = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("itemListPanel1.Items")));
            this.itemListPanel1.Location = new System.Drawing.Point(176, 0);
            this.itemListPanel1.Name = "itemListPanel1";
            this.itemListPanel1.Size = new System.Drawing.Size(96, 24);
            this.itemListPanel1.TabIndex = 17;
            this.itemListPanel1.Tips = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("itemListPanel1.Tips")));
            // 
            // picWarn
            // 
            this.picWarn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picWarn.Image = ((System.Drawing.Image)(resources.GetObject("picWarn.Image")));
            this.picWarn.Location = new System.Drawing.Point(272, 0);
            this.picWarn.Name = "picWarn";
            this.picWarn.Size = new System.Drawing.Size(24, 24);
            this.picWarn.TabIndex = 18;
            this.picWarn.TabStop = false;
            this.toolTip1.SetToolTip(this.picWarn, "At least one item type must be selected.");
            this.picWarn.Visible = false;
            // 
            // TogglesEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.picWarn);
            this.Controls.Add(this.itemListPanel1);
            this.Controls.Add(this.labelItemName);
            this.Name = "TogglesEditor";
            this.Size = new System.Drawing.Size(296, 24);
            ((System.ComponentModel.ISupportInitialize)(this.picWarn)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelItemName;
        private ItemListPanel itemListPanel1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.PictureBox picWarn;
    }
}
