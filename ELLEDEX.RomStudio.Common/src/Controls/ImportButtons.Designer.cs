namespace ELLEDEX.RomStudio.Common.Controls
{
    partial class ImportButtons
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
            this.buttonImportFromRom = new System.Windows.Forms.Button();
            this.buttonImport = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // buttonImportFromRom
            // 
            this.buttonImportFromRom.Location = new System.Drawing.Point(200, 8);
            this.buttonImportFromRom.Name = "buttonImportFromRom";
            this.buttonImportFromRom.Size = new System.Drawing.Size(184, 24);
            this.buttonImportFromRom.TabIndex = 8;
            this.buttonImportFromRom.Text = "Import from ROM...";
            this.buttonImportFromRom.UseVisualStyleBackColor = true;
            this.buttonImportFromRom.Click += new System.EventHandler(this.buttonImportFromRom_Click);
            // 
            // buttonImport
            // 
            this.buttonImport.Location = new System.Drawing.Point(8, 8);
            this.buttonImport.Name = "buttonImport";
            this.buttonImport.Size = new System.Drawing.Size(184, 24);
            this.buttonImport.TabIndex = 7;
            this.buttonImport.Text = "Import from image...";
            this.buttonImport.UseVisualStyleBackColor = true;
            this.buttonImport.Click += new System.EventHandler(this.buttonImport_Click);
            // 
            // ImportButtons
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonImportFromRom);
            this.Controls.Add(this.buttonImport);
            this.Name = "ImportButtons";
            this.Size = new System.Drawing.Size(392, 40);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button buttonImportFromRom;
        private System.Windows.Forms.Button buttonImport;
    }
}
