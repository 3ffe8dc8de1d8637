using LOZMX.Launcher.Controls;
namespace LOZMX.Launcher.ItemEditors
{
    using System.Windows.Forms;

    partial class YesNoEditor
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
            this.panel8 = new System.Windows.Forms.Panel();
            this.radioNo = new System.Windows.Forms.RadioButton();
            this.radioYes = new System.Windows.Forms.RadioButton();
            this.labelItemName = new System.Windows.Forms.Label();
            this.randoCheck1 = new RandoCheck();
            this.panel8.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.radioNo);
            this.panel8.Controls.Add(this.radioYes);
            this.panel8.Location = new System.Drawing.Point(176, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(120, 24);
            this.panel8.TabIndex = 43;
            // 
            // radioNo
            // 
            this.radioNo.Checked = true;
            this.radioNo.Location = new System.Drawing.Point(64, 0);
            this.radioNo.Name = "radioNo";
            this.radioNo.Size = new System.Drawing.Size(48, 24);
            this.radioNo.TabIndex = 1;
            this.radioNo.TabStop = true;
            this.radioNo.Text = "No";
            this.radioNo.UseVisualStyleBackColor = true;
            this.radioNo.CheckedChanged += new System.EventHandler(this.radioNo_CheckedChanged);
            // 
            // radioYes
            // 
            this.radioYes.Location = new System.Drawing.Point(8, 0);
            this.radioYes.Name = "radioYes";
            this.radioYes.Size = new System.Drawing.Size(48, 24);
            this.radioYes.TabIndex = 0;
            this.radioYes.Text = "Yes";
            this.radioYes.UseVisualStyleBackColor = true;
            this.radioYes.CheckedChanged += new System.EventHandler(this.radioYes_CheckedChanged);
            // 
            // labelItemName
            // 
            this.labelItemName.Location = new System.Drawing.Point(0, 0);
            this.labelItemName.Name = "labelItemName";
            this.labelItemName.Size = new System.Drawing.Size(176, 24);
            this.labelItemName.TabIndex = 44;
            this.labelItemName.Text = "Can get 100% of items?";
            this.labelItemName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // randoCheck1
            // 
            this.randoCheck1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.randoCheck1.Checked = false;
            this.randoCheck1.Location = new System.Drawing.Point(296, 0);
            this.randoCheck1.Name = "randoCheck1";
            this.randoCheck1.Size = new System.Drawing.Size(24, 24);
            this.randoCheck1.TabIndex = 45;
            this.randoCheck1.CheckedChanged += new System.EventHandler(this.randoCheck1_CheckedChanged);
            // 
            // YesNoEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.randoCheck1);
            this.Controls.Add(this.panel8);
            this.Controls.Add(this.labelItemName);
            this.Name = "YesNoEditor";
            this.Size = new System.Drawing.Size(320, 24);
            this.panel8.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Panel panel8;
        private RadioButton radioNo;
        private RadioButton radioYes;
        private Label labelItemName;
        private RandoCheck randoCheck1;
    }
}
