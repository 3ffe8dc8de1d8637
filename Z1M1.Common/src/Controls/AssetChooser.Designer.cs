using System.ComponentModel;
using ELLEDEX.RomStudio.Common;

namespace Z1M1.Common.Controls
{
    partial class AssetChooser
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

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

        private System.Windows.Forms.ComboBox comboCategory;
        private System.Windows.Forms.ComboBox comboAsset;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.comboCategory = new System.Windows.Forms.ComboBox();
            this.comboAsset = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // comboCategory
            // 
            this.comboCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCategory.FormattingEnabled = true;
            this.comboCategory.Location = new System.Drawing.Point(0, 24);
            this.comboCategory.Name = "comboCategory";
            this.comboCategory.Size = new System.Drawing.Size(121, 21);
            this.comboCategory.TabIndex = 0;
            this.comboCategory.SelectedIndexChanged += new System.EventHandler(this.comboCategory_SelectedIndexChanged);
            // 
            // comboAsset
            // 
            this.comboAsset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboAsset.Enabled = false;
            this.comboAsset.FormattingEnabled = true;
            this.comboAsset.Location = new System.Drawing.Point(128, 24);
            this.comboAsset.Name = "comboAsset";
            this.comboAsset.Size = new System.Drawing.Size(168, 21);
            this.comboAsset.TabIndex = 1;
            this.comboAsset.SelectedIndexChanged += new System.EventHandler(this.comboAsset_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 23);
            this.label1.TabIndex = 2;
            this.label1.Text = "Category:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(128, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(120, 23);
            this.label2.TabIndex = 3;
            this.label2.Text = "Item:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // AssetChooser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboAsset);
            this.Controls.Add(this.comboCategory);
            this.Name = "AssetChooser";
            this.Size = new System.Drawing.Size(296, 48);
            this.Load += new System.EventHandler(this.this_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
