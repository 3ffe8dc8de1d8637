using LOZMX.Launcher.Controls;
namespace LOZMX.Launcher.ItemEditors
{
    using System.Windows.Forms;

    partial class DropdownEditor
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
            this.comboChoices = new System.Windows.Forms.ComboBox();
            this.labelItemName = new System.Windows.Forms.Label();
            this.randoCheck1 = new RandoCheck();
            this.SuspendLayout();
            // 
            // comboChoices
            // 
            this.comboChoices.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboChoices.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboChoices.FormattingEnabled = true;
            this.comboChoices.Location = new System.Drawing.Point(176, 2);
            this.comboChoices.Name = "comboChoices";
            this.comboChoices.Size = new System.Drawing.Size(96, 21);
            this.comboChoices.TabIndex = 28;
            this.comboChoices.SelectedIndexChanged += new System.EventHandler(this.comboChoices_SelectedIndexChanged);
            // 
            // labelItemName
            // 
            this.labelItemName.Location = new System.Drawing.Point(0, 0);
            this.labelItemName.Name = "labelItemName";
            this.labelItemName.Size = new System.Drawing.Size(176, 24);
            this.labelItemName.TabIndex = 29;
            this.labelItemName.Text = "labelItemName";
            this.labelItemName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // randoCheck1
            // 
            this.randoCheck1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.randoCheck1.Checked = false;
            this.randoCheck1.Location = new System.Drawing.Point(272, 0);
            this.randoCheck1.Name = "randoCheck1";
            this.randoCheck1.Size = new System.Drawing.Size(24, 24);
            this.randoCheck1.TabIndex = 30;
            this.randoCheck1.CheckedChanged += new System.EventHandler(this.randoCheck1_CheckedChanged);
            // 
            // DropdownEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.randoCheck1);
            this.Controls.Add(this.comboChoices);
            this.Controls.Add(this.labelItemName);
            this.Name = "DropdownEditor";
            this.Size = new System.Drawing.Size(296, 24);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ComboBox comboChoices;
        private System.Windows.Forms.Label labelItemName;
        private RandoCheck randoCheck1;
    }
}
