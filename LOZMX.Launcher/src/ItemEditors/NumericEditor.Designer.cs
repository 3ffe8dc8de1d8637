using LOZMX.Launcher.Controls;
namespace LOZMX.Launcher.ItemEditors
{
    using System.Windows.Forms;

    partial class NumericEditor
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
            this.numericItemValue = new System.Windows.Forms.NumericUpDown();
            this.labelItemName = new System.Windows.Forms.Label();
            this.randoCheck1 = new RandoCheck();
            ((System.ComponentModel.ISupportInitialize)(this.numericItemValue)).BeginInit();
            this.SuspendLayout();
            // 
            // numericItemValue
            // 
            this.numericItemValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.numericItemValue.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericItemValue.Location = new System.Drawing.Point(176, 2);
            this.numericItemValue.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericItemValue.Name = "numericItemValue";
            this.numericItemValue.Size = new System.Drawing.Size(72, 20);
            this.numericItemValue.TabIndex = 50;
            this.numericItemValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericItemValue.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numericItemValue.ValueChanged += new System.EventHandler(this.numericItemValue_ValueChanged);
            // 
            // labelItemName
            // 
            this.labelItemName.Location = new System.Drawing.Point(0, 0);
            this.labelItemName.Name = "labelItemName";
            this.labelItemName.Size = new System.Drawing.Size(176, 24);
            this.labelItemName.TabIndex = 51;
            this.labelItemName.Text = "labelItemName";
            this.labelItemName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // randoCheck1
            // 
            this.randoCheck1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.randoCheck1.Checked = false;
            this.randoCheck1.Location = new System.Drawing.Point(248, 0);
            this.randoCheck1.Name = "randoCheck1";
            this.randoCheck1.Size = new System.Drawing.Size(24, 24);
            this.randoCheck1.TabIndex = 52;
            this.randoCheck1.CheckedChanged += new System.EventHandler(this.randoCheck1_CheckedChanged);
            // 
            // NumericEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.randoCheck1);
            this.Controls.Add(this.numericItemValue);
            this.Controls.Add(this.labelItemName);
            this.Name = "NumericEditor";
            this.Size = new System.Drawing.Size(272, 24);
            ((System.ComponentModel.ISupportInitialize)(this.numericItemValue)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private NumericUpDown numericItemValue;
        private Label labelItemName;
        private RandoCheck randoCheck1;
    }
}
