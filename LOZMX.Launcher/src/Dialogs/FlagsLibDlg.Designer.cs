namespace LOZMX.Launcher.Dialogs
{
    partial class FlagsLibDlg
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
            this.labelFlagsets = new System.Windows.Forms.Label();
            this.listFlagsets = new System.Windows.Forms.ListBox();
            this.labelDesc = new System.Windows.Forms.Label();
            this.textDesc = new System.Windows.Forms.TextBox();
            this.buttonApply = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelFlagsets
            // 
            this.labelFlagsets.Location = new System.Drawing.Point(16, 8);
            this.labelFlagsets.Name = "labelFlagsets";
            this.labelFlagsets.Size = new System.Drawing.Size(368, 20);
            this.labelFlagsets.TabIndex = 0;
            this.labelFlagsets.Text = "Flagsets:";
            this.labelFlagsets.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // listFlagsets
            // 
            this.listFlagsets.IntegralHeight = false;
            this.listFlagsets.Location = new System.Drawing.Point(16, 32);
            this.listFlagsets.Name = "listFlagsets";
            this.listFlagsets.Size = new System.Drawing.Size(368, 160);
            this.listFlagsets.TabIndex = 1;
            this.listFlagsets.SelectedIndexChanged += new System.EventHandler(this.listFlagsets_SelectedIndexChanged);
            this.listFlagsets.DoubleClick += new System.EventHandler(this.buttonApply_Click);
            // 
            // labelDesc
            // 
            this.labelDesc.Location = new System.Drawing.Point(16, 200);
            this.labelDesc.Name = "labelDesc";
            this.labelDesc.Size = new System.Drawing.Size(368, 20);
            this.labelDesc.TabIndex = 2;
            this.labelDesc.Text = "Description:";
            this.labelDesc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textDesc
            // 
            this.textDesc.Location = new System.Drawing.Point(16, 224);
            this.textDesc.Multiline = true;
            this.textDesc.Name = "textDesc";
            this.textDesc.ReadOnly = true;
            this.textDesc.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textDesc.Size = new System.Drawing.Size(368, 64);
            this.textDesc.TabIndex = 3;
            // 
            // buttonApply
            // 
            this.buttonApply.Enabled = false;
            this.buttonApply.Location = new System.Drawing.Point(216, 304);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(80, 24);
            this.buttonApply.TabIndex = 4;
            this.buttonApply.Text = "Apply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(304, 304);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(80, 24);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // FlagsLibDlg
            // 
            this.AcceptButton = this.buttonApply;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(400, 344);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.textDesc);
            this.Controls.Add(this.labelDesc);
            this.Controls.Add(this.listFlagsets);
            this.Controls.Add(this.labelFlagsets);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FlagsLibDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Flagset Library";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelFlagsets;
        private System.Windows.Forms.ListBox listFlagsets;
        private System.Windows.Forms.Label labelDesc;
        private System.Windows.Forms.TextBox textDesc;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.Button buttonCancel;
    }
}
