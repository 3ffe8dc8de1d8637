namespace LOZMX.Launcher.ItemEditors
{
    using System.Windows.Forms;

    partial class SeedItemEditor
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SeedItemEditor));
            this.buttonNewSeed = new System.Windows.Forms.Button();
            this.textBoxSeed = new System.Windows.Forms.TextBox();
            this.labelItemName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // buttonNewSeed
            // 
            this.buttonNewSeed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonNewSeed.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonNewSeed.BackgroundImage")));
            this.buttonNewSeed.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonNewSeed.Location = new System.Drawing.Point(312, 2);
            this.buttonNewSeed.Name = "buttonNewSeed";
            this.buttonNewSeed.Size = new System.Drawing.Size(24, 20);
            this.buttonNewSeed.TabIndex = 17;
            this.buttonNewSeed.UseVisualStyleBackColor = true;
            this.buttonNewSeed.Click += new System.EventHandler(this.buttonNewSeed_Click);
            // 
            // textBoxSeed
            // 
            this.textBoxSeed.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxSeed.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxSeed.Location = new System.Drawing.Point(176, 2);
            this.textBoxSeed.MaxLength = 12;
            this.textBoxSeed.Name = "textBoxSeed";
            this.textBoxSeed.Size = new System.Drawing.Size(136, 20);
            this.textBoxSeed.TabIndex = 16;
            this.textBoxSeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxSeed.Validated += new System.EventHandler(this.textBoxSeed_Validated);
            // 
            // labelItemName
            // 
            this.labelItemName.Location = new System.Drawing.Point(0, 0);
            this.labelItemName.Name = "labelItemName";
            this.labelItemName.Size = new System.Drawing.Size(176, 24);
            this.labelItemName.TabIndex = 15;
            this.labelItemName.Text = "Seed:";
            this.labelItemName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SeedItemEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonNewSeed);
            this.Controls.Add(this.textBoxSeed);
            this.Controls.Add(this.labelItemName);
            this.Name = "SeedItemEditor";
            this.Size = new System.Drawing.Size(363, 24);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button buttonNewSeed;
        private System.Windows.Forms.TextBox textBoxSeed;
        private Label labelItemName;
    }
}
