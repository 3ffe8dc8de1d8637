namespace LOZMX.Launcher.Dialogs
{
    partial class ConfigureDlg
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelZeldaRom = new System.Windows.Forms.Label();
            this.textZeldaRom = new System.Windows.Forms.TextBox();
            this.buttonZeldaRom = new System.Windows.Forms.Button();
            this.labelMetroidRom = new System.Windows.Forms.Label();
            this.textMetroidRom = new System.Windows.Forms.TextBox();
            this.buttonMetroidRom = new System.Windows.Forms.Button();
            this.labelFceux = new System.Windows.Forms.Label();
            this.textFceux = new System.Windows.Forms.TextBox();
            this.buttonFceux = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelZeldaRom
            // 
            this.labelZeldaRom.Location = new System.Drawing.Point(12, 12);
            this.labelZeldaRom.Name = "labelZeldaRom";
            this.labelZeldaRom.Size = new System.Drawing.Size(136, 20);
            this.labelZeldaRom.Text = "Zelda cartridge image:";
            this.labelZeldaRom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textZeldaRom
            // 
            this.textZeldaRom.Location = new System.Drawing.Point(152, 12);
            this.textZeldaRom.Name = "textZeldaRom";
            this.textZeldaRom.Size = new System.Drawing.Size(320, 20);
            this.textZeldaRom.TabIndex = 0;
            // 
            // buttonZeldaRom
            // 
            this.buttonZeldaRom.Location = new System.Drawing.Point(478, 11);
            this.buttonZeldaRom.Name = "buttonZeldaRom";
            this.buttonZeldaRom.Size = new System.Drawing.Size(32, 22);
            this.buttonZeldaRom.TabIndex = 1;
            this.buttonZeldaRom.Tag = this.textZeldaRom;
            this.buttonZeldaRom.Text = "...";
            this.buttonZeldaRom.Click += new System.EventHandler(this.buttonBrowse_Click);
            // 
            // labelMetroidRom
            // 
            this.labelMetroidRom.Location = new System.Drawing.Point(12, 42);
            this.labelMetroidRom.Name = "labelMetroidRom";
            this.labelMetroidRom.Size = new System.Drawing.Size(136, 20);
            this.labelMetroidRom.Text = "Metroid cartridge image:";
            this.labelMetroidRom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textMetroidRom
            // 
            this.textMetroidRom.Location = new System.Drawing.Point(152, 42);
            this.textMetroidRom.Name = "textMetroidRom";
            this.textMetroidRom.Size = new System.Drawing.Size(320, 20);
            this.textMetroidRom.TabIndex = 2;
            // 
            // buttonMetroidRom
            // 
            this.buttonMetroidRom.Location = new System.Drawing.Point(478, 41);
            this.buttonMetroidRom.Name = "buttonMetroidRom";
            this.buttonMetroidRom.Size = new System.Drawing.Size(32, 22);
            this.buttonMetroidRom.TabIndex = 3;
            this.buttonMetroidRom.Tag = this.textMetroidRom;
            this.buttonMetroidRom.Text = "...";
            this.buttonMetroidRom.Click += new System.EventHandler(this.buttonBrowse_Click);
            // 
            // labelFceux
            // 
            this.labelFceux.Location = new System.Drawing.Point(12, 72);
            this.labelFceux.Name = "labelFceux";
            this.labelFceux.Size = new System.Drawing.Size(136, 20);
            this.labelFceux.Text = "Emulator (FCEUX):";
            this.labelFceux.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textFceux
            // 
            this.textFceux.Location = new System.Drawing.Point(152, 72);
            this.textFceux.Name = "textFceux";
            this.textFceux.Size = new System.Drawing.Size(320, 20);
            this.textFceux.TabIndex = 4;
            // 
            // buttonFceux
            // 
            this.buttonFceux.Location = new System.Drawing.Point(478, 71);
            this.buttonFceux.Name = "buttonFceux";
            this.buttonFceux.Size = new System.Drawing.Size(32, 22);
            this.buttonFceux.TabIndex = 5;
            this.buttonFceux.Tag = this.textFceux;
            this.buttonFceux.Text = "...";
            this.buttonFceux.Click += new System.EventHandler(this.buttonBrowse_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(354, 108);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 6;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(435, 108);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 7;
            this.buttonCancel.Text = "Cancel";
            // 
            // ConfigureDlg
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(522, 143);
            this.Controls.Add(this.labelZeldaRom);
            this.Controls.Add(this.textZeldaRom);
            this.Controls.Add(this.buttonZeldaRom);
            this.Controls.Add(this.labelMetroidRom);
            this.Controls.Add(this.textMetroidRom);
            this.Controls.Add(this.buttonMetroidRom);
            this.Controls.Add(this.labelFceux);
            this.Controls.Add(this.textFceux);
            this.Controls.Add(this.buttonFceux);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigureDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Configure";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelZeldaRom;
        private System.Windows.Forms.TextBox textZeldaRom;
        private System.Windows.Forms.Button buttonZeldaRom;
        private System.Windows.Forms.Label labelMetroidRom;
        private System.Windows.Forms.TextBox textMetroidRom;
        private System.Windows.Forms.Button buttonMetroidRom;
        private System.Windows.Forms.Label labelFceux;
        private System.Windows.Forms.TextBox textFceux;
        private System.Windows.Forms.Button buttonFceux;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
