namespace ELLEDEX.RomStudio.Common.Controls
{
    partial class SpritePalettes
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.buttonMode3 = new System.Windows.Forms.Button();
            this.buttonMode2 = new System.Windows.Forms.Button();
            this.buttonMode1 = new System.Windows.Forms.Button();
            this.buttonMode0 = new System.Windows.Forms.Button();
            this.colorRow3 = new ELLEDEX.RomStudio.Common.Controls.ColorRowCtl();
            this.colorRow2 = new ELLEDEX.RomStudio.Common.Controls.ColorRowCtl();
            this.colorRow1 = new ELLEDEX.RomStudio.Common.Controls.ColorRowCtl();
            this.SuspendLayout();
            // 
            // buttonMode3
            // 
            this.buttonMode3.Location = new System.Drawing.Point(344, 0);
            this.buttonMode3.Name = "buttonMode3";
            this.buttonMode3.Size = new System.Drawing.Size(40, 24);
            this.buttonMode3.TabIndex = 17;
            this.buttonMode3.Text = "V+M";
            this.buttonMode3.UseVisualStyleBackColor = true;
            this.buttonMode3.Click += new System.EventHandler(this.buttonMode3_Click);
            // 
            // buttonMode2
            // 
            this.buttonMode2.Location = new System.Drawing.Point(296, 0);
            this.buttonMode2.Name = "buttonMode2";
            this.buttonMode2.Size = new System.Drawing.Size(40, 24);
            this.buttonMode2.TabIndex = 16;
            this.buttonMode2.Text = "V";
            this.buttonMode2.UseVisualStyleBackColor = true;
            this.buttonMode2.Click += new System.EventHandler(this.buttonMode2_Click);
            // 
            // buttonMode1
            // 
            this.buttonMode1.Location = new System.Drawing.Point(248, 0);
            this.buttonMode1.Name = "buttonMode1";
            this.buttonMode1.Size = new System.Drawing.Size(40, 24);
            this.buttonMode1.TabIndex = 15;
            this.buttonMode1.Text = "N+M";
            this.buttonMode1.UseVisualStyleBackColor = true;
            this.buttonMode1.Click += new System.EventHandler(this.buttonMode1_Click);
            // 
            // buttonMode0
            // 
            this.buttonMode0.Location = new System.Drawing.Point(200, 0);
            this.buttonMode0.Name = "buttonMode0";
            this.buttonMode0.Size = new System.Drawing.Size(40, 24);
            this.buttonMode0.TabIndex = 14;
            this.buttonMode0.Text = "N";
            this.buttonMode0.UseVisualStyleBackColor = true;
            this.buttonMode0.Click += new System.EventHandler(this.buttonMode0_Click);
            // 
            // colorRow3
            // 
            this.colorRow3.CanMoveDown = false;
            this.colorRow3.CanMoveUp = true;
            this.colorRow3.ColorPurpose = "<color purpose>";
            this.colorRow3.Location = new System.Drawing.Point(8, 80);
            this.colorRow3.Mode0Color = 0;
            this.colorRow3.Mode1Color = 0;
            this.colorRow3.Mode2Color = 0;
            this.colorRow3.Mode3Color = 0;
            this.colorRow3.Name = "colorRow3";
            this.colorRow3.Size = new System.Drawing.Size(377, 22);
            this.colorRow3.TabIndex = 20;
            this.colorRow3.MoveUp += new System.EventHandler(this.colorRow3_MoveUp);
            this.colorRow3.ColorChanged += new System.EventHandler(this.colorRow3_ColorChanged);
            // 
            // colorRow2
            // 
            this.colorRow2.CanMoveDown = true;
            this.colorRow2.CanMoveUp = true;
            this.colorRow2.ColorPurpose = "<color purpose>";
            this.colorRow2.Location = new System.Drawing.Point(8, 56);
            this.colorRow2.Mode0Color = 0;
            this.colorRow2.Mode1Color = 0;
            this.colorRow2.Mode2Color = 0;
            this.colorRow2.Mode3Color = 0;
            this.colorRow2.Name = "colorRow2";
            this.colorRow2.Size = new System.Drawing.Size(377, 22);
            this.colorRow2.TabIndex = 19;
            this.colorRow2.MoveUp += new System.EventHandler(this.colorRow2_MoveUp);
            this.colorRow2.MoveDown += new System.EventHandler(this.colorRow2_MoveDown);
            this.colorRow2.ColorChanged += new System.EventHandler(this.colorRow2_ColorChanged);
            // 
            // colorRow1
            // 
            this.colorRow1.CanMoveDown = true;
            this.colorRow1.CanMoveUp = false;
            this.colorRow1.ColorPurpose = "<color purpose>";
            this.colorRow1.Location = new System.Drawing.Point(8, 32);
            this.colorRow1.Mode0Color = 0;
            this.colorRow1.Mode1Color = 0;
            this.colorRow1.Mode2Color = 0;
            this.colorRow1.Mode3Color = 0;
            this.colorRow1.Name = "colorRow1";
            this.colorRow1.Size = new System.Drawing.Size(377, 22);
            this.colorRow1.TabIndex = 18;
            this.colorRow1.MoveDown += new System.EventHandler(this.colorRow1_MoveDown);
            this.colorRow1.ColorChanged += new System.EventHandler(this.colorRow1_ColorChanged);
            // 
            // SpritePalettes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonMode3);
            this.Controls.Add(this.buttonMode2);
            this.Controls.Add(this.buttonMode1);
            this.Controls.Add(this.buttonMode0);
            this.Controls.Add(this.colorRow3);
            this.Controls.Add(this.colorRow2);
            this.Controls.Add(this.colorRow1);
            this.Name = "SpritePalettes";
            this.Size = new System.Drawing.Size(392, 104);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button buttonMode3;
        private System.Windows.Forms.Button buttonMode2;
        private System.Windows.Forms.Button buttonMode1;
        private System.Windows.Forms.Button buttonMode0;
        private ColorRowCtl colorRow3;
        private ColorRowCtl colorRow2;
        private ColorRowCtl colorRow1;
    }
}
