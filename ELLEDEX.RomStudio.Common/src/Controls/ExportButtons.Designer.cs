namespace ELLEDEX.RomStudio.Common.Controls
{
    partial class ExportButtons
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonExportToRom = new System.Windows.Forms.Button();
            this.buttonExportImage = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // buttonExportToRom
            // 
            this.buttonExportToRom.Location = new System.Drawing.Point(200, 8);
            this.buttonExportToRom.Name = "buttonExportToRom";
            this.buttonExportToRom.Size = new System.Drawing.Size(184, 24);
            this.buttonExportToRom.TabIndex = 8;
            this.buttonExportToRom.Text = "Patch ROM...";
            this.buttonExportToRom.UseVisualStyleBackColor = true;
            this.buttonExportToRom.Click += new System.EventHandler(this.buttonExportToRom_Click);
            // 
            // buttonExportImage
            // 
            this.buttonExportImage.Location = new System.Drawing.Point(8, 8);
            this.buttonExportImage.Name = "buttonExportImage";
            this.buttonExportImage.Size = new System.Drawing.Size(184, 24);
            this.buttonExportImage.TabIndex = 7;
            this.buttonExportImage.Text = "Export to image...";
            this.buttonExportImage.UseVisualStyleBackColor = true;
            this.buttonExportImage.Click += new System.EventHandler(this.buttonExport_Click);
            // 
            // ExportButtons
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonExportToRom);
            this.Controls.Add(this.buttonExportImage);
            this.Name = "ExportButtons";
            this.Size = new System.Drawing.Size(392, 40);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button buttonExportToRom;
        private System.Windows.Forms.Button buttonExportImage;
    }
}
