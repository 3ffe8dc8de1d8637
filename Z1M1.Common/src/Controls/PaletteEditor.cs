/*
 * Lays out a Windows Forms user control as one row: a name label, three ColorButton instances and
 * a checkbox. Callers set the label text through PaletteName and reach the buttons through
 * read-only properties. The checkbox's CheckedChanged handler, wired in InitializeComponent,
 * pushes its state to every button's ShowAsRandom.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Z1M1.Common.Controls
{
    /// <summary>
    /// One row: a name label, three colour buttons and a Random checkbox, 320 by 24 pixels.
    /// </summary>
    public class PaletteEditor : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        private ColorButton colorButton3;
        private ColorButton colorButton2;
        private ColorButton colorButton1;
        private System.Windows.Forms.Label labelPalName;
        private System.Windows.Forms.CheckBox checkRandom;

        public PaletteEditor()
        {
            // Every property reads child controls that this call creates, so none of them can be
            // used before it runs.
            InitializeComponent();
        }

        public string PaletteName
        {
            get { return labelPalName.Text; }
            set { labelPalName.Text = value; }
        }

        public ColorButton ColorButton1 
        {
            get { return colorButton1; } 
        }
        public ColorButton ColorButton2
        {
            get { return colorButton2; }
        }
        public ColorButton ColorButton3
        {
            get { return colorButton3; }
        }

        /// <summary>
        /// Setting this from code raises CheckedChanged only when the value actually changes.
        /// </summary>
        public bool Random
        {
            get { return checkRandom.Checked; }
            set { checkRandom.Checked = value; }
        }

        public bool AllowRandom
        {
            get { return checkRandom.Visible; }
            // Hiding the checkbox leaves its Checked state unchanged, so the buttons keep whatever
            // random display they already show.
            set { checkRandom.Visible = value; }
        }

        /// <summary>
        /// All three buttons always follow the checkbox, whether it is toggled by the user or
        /// through Random.
        /// </summary>
        private void checkRandom_CheckedChanged(object sender, EventArgs e)
        {
            colorButton1.ShowAsRandom(checkRandom.Checked);
            colorButton2.ShowAsRandom(checkRandom.Checked);
            colorButton3.ShowAsRandom(checkRandom.Checked);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The buttons sit at x 128, 160 and 192, each 32 wide, right after the 128-wide label, and
        /// the checkbox starts at 232.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelPalName = new System.Windows.Forms.Label();
            this.checkRandom = new System.Windows.Forms.CheckBox();
            this.colorButton3 = new ColorButton();
            this.colorButton2 = new ColorButton();
            this.colorButton1 = new ColorButton();
            this.SuspendLayout();
            // 
            // labelPalName
            // 
            this.labelPalName.Location = new System.Drawing.Point(0, 0);
            this.labelPalName.Name = "labelPalName";
            this.labelPalName.Size = new System.Drawing.Size(128, 23);
            this.labelPalName.TabIndex = 12;
            this.labelPalName.Text = "<palette label>";
            this.labelPalName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkRandom
            // 
            this.checkRandom.Location = new System.Drawing.Point(232, 0);
            this.checkRandom.Name = "checkRandom";
            this.checkRandom.Size = new System.Drawing.Size(72, 24);
            this.checkRandom.TabIndex = 16;
            this.checkRandom.Text = "Random";
            this.checkRandom.UseVisualStyleBackColor = true;
            this.checkRandom.CheckedChanged += new System.EventHandler(this.checkRandom_CheckedChanged);
            // 
            // colorButton3
            // 
            this.colorButton3.ColorPurpose = "";
            this.colorButton3.DisallowedColors = new int[0];
            this.colorButton3.Location = new System.Drawing.Point(192, 0);
            this.colorButton3.Name = "colorButton3";
            this.colorButton3.Size = new System.Drawing.Size(32, 24);
            this.colorButton3.TabIndex = 15;
            this.colorButton3.UseVisualStyleBackColor = true;
            // 
            // colorButton2
            // 
            this.colorButton2.ColorPurpose = "";
            this.colorButton2.DisallowedColors = new int[0];
            this.colorButton2.Location = new System.Drawing.Point(160, 0);
            this.colorButton2.Name = "colorButton2";
            this.colorButton2.Size = new System.Drawing.Size(32, 24);
            this.colorButton2.TabIndex = 14;
            this.colorButton2.UseVisualStyleBackColor = true;
            // 
            // colorButton1
            // 
            this.colorButton1.ColorPurpose = "";
            this.colorButton1.DisallowedColors = new int[0];
            this.colorButton1.Location = new System.Drawing.Point(128, 0);
            this.colorButton1.Name = "colorButton1";
            this.colorButton1.Size = new System.Drawing.Size(32, 24);
            this.colorButton1.TabIndex = 13;
            this.colorButton1.UseVisualStyleBackColor = true;
            // 
            // PaletteEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.colorButton3);
            this.Controls.Add(this.colorButton2);
            this.Controls.Add(this.colorButton1);
            this.Controls.Add(this.labelPalName);
            this.Controls.Add(this.checkRandom);
            this.Name = "PaletteEditor";
            this.Size = new System.Drawing.Size(320, 24);
            this.ResumeLayout(false);
        }
    }
}
