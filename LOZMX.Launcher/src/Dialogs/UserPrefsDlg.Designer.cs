namespace LOZMX.Launcher.Dialogs
{
    partial class UserPrefsDlg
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
            this.checkDisplayItemName = new System.Windows.Forms.CheckBox();
            this.checkDisableMusic = new System.Windows.Forms.CheckBox();
            this.checkDisableBeeping = new System.Windows.Forms.CheckBox();
            this.checkQuickSelect = new System.Windows.Forms.CheckBox();
            this.checkStackIceWave = new System.Windows.Forms.CheckBox();
            this.checkPauseShowsMetroidMap = new System.Windows.Forms.CheckBox();
            this.labelZeldaItemDots = new System.Windows.Forms.Label();
            this.buttonZeldaItemDots = new System.Windows.Forms.Button();
            this.labelZeldaDungeonDots = new System.Windows.Forms.Label();
            this.buttonZeldaDungeonDots = new System.Windows.Forms.Button();
            this.labelZeldaPortalDots = new System.Windows.Forms.Label();
            this.buttonZeldaPortalDots = new System.Windows.Forms.Button();
            this.labelMetroidItemDots = new System.Windows.Forms.Label();
            this.buttonMetroidItemDots = new System.Windows.Forms.Button();
            this.labelMetroidPortalDots = new System.Windows.Forms.Label();
            this.buttonMetroidPortalDots = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // checkDisplayItemName
            // 
            this.checkDisplayItemName.Location = new System.Drawing.Point(16, 16);
            this.checkDisplayItemName.Name = "checkDisplayItemName";
            this.checkDisplayItemName.Size = new System.Drawing.Size(320, 20);
            this.checkDisplayItemName.TabIndex = 0;
            this.checkDisplayItemName.Text = "Show the name of each item obtained";
            this.checkDisplayItemName.UseVisualStyleBackColor = true;
            // 
            // checkDisableMusic
            // 
            this.checkDisableMusic.Location = new System.Drawing.Point(16, 40);
            this.checkDisableMusic.Name = "checkDisableMusic";
            this.checkDisableMusic.Size = new System.Drawing.Size(320, 20);
            this.checkDisableMusic.TabIndex = 1;
            this.checkDisableMusic.Text = "Disable music";
            this.checkDisableMusic.UseVisualStyleBackColor = true;
            // 
            // checkDisableBeeping
            // 
            this.checkDisableBeeping.Location = new System.Drawing.Point(16, 64);
            this.checkDisableBeeping.Name = "checkDisableBeeping";
            this.checkDisableBeeping.Size = new System.Drawing.Size(320, 20);
            this.checkDisableBeeping.TabIndex = 2;
            this.checkDisableBeeping.Text = "Disable low-health beeping";
            this.checkDisableBeeping.UseVisualStyleBackColor = true;
            // 
            // checkQuickSelect
            // 
            this.checkQuickSelect.Location = new System.Drawing.Point(16, 88);
            this.checkQuickSelect.Name = "checkQuickSelect";
            this.checkQuickSelect.Size = new System.Drawing.Size(320, 20);
            this.checkQuickSelect.TabIndex = 3;
            this.checkQuickSelect.Text = "Zelda: quick item select";
            this.checkQuickSelect.UseVisualStyleBackColor = true;
            // 
            // checkStackIceWave
            // 
            this.checkStackIceWave.Location = new System.Drawing.Point(16, 112);
            this.checkStackIceWave.Name = "checkStackIceWave";
            this.checkStackIceWave.Size = new System.Drawing.Size(320, 20);
            this.checkStackIceWave.TabIndex = 4;
            this.checkStackIceWave.Text = "Metroid: Ice and Wave beams stack";
            this.checkStackIceWave.UseVisualStyleBackColor = true;
            // 
            // checkPauseShowsMetroidMap
            // 
            this.checkPauseShowsMetroidMap.Location = new System.Drawing.Point(16, 136);
            this.checkPauseShowsMetroidMap.Name = "checkPauseShowsMetroidMap";
            this.checkPauseShowsMetroidMap.Size = new System.Drawing.Size(320, 20);
            this.checkPauseShowsMetroidMap.TabIndex = 5;
            this.checkPauseShowsMetroidMap.Text = "Metroid: pausing shows the map";
            this.checkPauseShowsMetroidMap.UseVisualStyleBackColor = true;
            // 
            // labelZeldaItemDots
            // 
            this.labelZeldaItemDots.Location = new System.Drawing.Point(16, 168);
            this.labelZeldaItemDots.Name = "labelZeldaItemDots";
            this.labelZeldaItemDots.Size = new System.Drawing.Size(136, 24);
            this.labelZeldaItemDots.TabIndex = 6;
            this.labelZeldaItemDots.Text = "Zelda item dots:";
            this.labelZeldaItemDots.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonZeldaItemDots
            // 
            this.buttonZeldaItemDots.Location = new System.Drawing.Point(152, 168);
            this.buttonZeldaItemDots.Name = "buttonZeldaItemDots";
            this.buttonZeldaItemDots.Size = new System.Drawing.Size(48, 24);
            this.buttonZeldaItemDots.TabIndex = 7;
            this.buttonZeldaItemDots.UseVisualStyleBackColor = false;
            this.buttonZeldaItemDots.Click += new System.EventHandler(this.buttonDots_Click);
            // 
            // labelZeldaDungeonDots
            // 
            this.labelZeldaDungeonDots.Location = new System.Drawing.Point(16, 196);
            this.labelZeldaDungeonDots.Name = "labelZeldaDungeonDots";
            this.labelZeldaDungeonDots.Size = new System.Drawing.Size(136, 24);
            this.labelZeldaDungeonDots.TabIndex = 8;
            this.labelZeldaDungeonDots.Text = "Zelda dungeon dots:";
            this.labelZeldaDungeonDots.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonZeldaDungeonDots
            // 
            this.buttonZeldaDungeonDots.Location = new System.Drawing.Point(152, 196);
            this.buttonZeldaDungeonDots.Name = "buttonZeldaDungeonDots";
            this.buttonZeldaDungeonDots.Size = new System.Drawing.Size(48, 24);
            this.buttonZeldaDungeonDots.TabIndex = 9;
            this.buttonZeldaDungeonDots.UseVisualStyleBackColor = false;
            this.buttonZeldaDungeonDots.Click += new System.EventHandler(this.buttonDots_Click);
            // 
            // labelZeldaPortalDots
            // 
            this.labelZeldaPortalDots.Location = new System.Drawing.Point(16, 224);
            this.labelZeldaPortalDots.Name = "labelZeldaPortalDots";
            this.labelZeldaPortalDots.Size = new System.Drawing.Size(136, 24);
            this.labelZeldaPortalDots.TabIndex = 10;
            this.labelZeldaPortalDots.Text = "Zelda portal dots:";
            this.labelZeldaPortalDots.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonZeldaPortalDots
            // 
            this.buttonZeldaPortalDots.Location = new System.Drawing.Point(152, 224);
            this.buttonZeldaPortalDots.Name = "buttonZeldaPortalDots";
            this.buttonZeldaPortalDots.Size = new System.Drawing.Size(48, 24);
            this.buttonZeldaPortalDots.TabIndex = 11;
            this.buttonZeldaPortalDots.UseVisualStyleBackColor = false;
            this.buttonZeldaPortalDots.Click += new System.EventHandler(this.buttonDots_Click);
            // 
            // labelMetroidItemDots
            // 
            this.labelMetroidItemDots.Location = new System.Drawing.Point(16, 252);
            this.labelMetroidItemDots.Name = "labelMetroidItemDots";
            this.labelMetroidItemDots.Size = new System.Drawing.Size(136, 24);
            this.labelMetroidItemDots.TabIndex = 12;
            this.labelMetroidItemDots.Text = "Metroid item dots:";
            this.labelMetroidItemDots.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonMetroidItemDots
            // 
            this.buttonMetroidItemDots.Location = new System.Drawing.Point(152, 252);
            this.buttonMetroidItemDots.Name = "buttonMetroidItemDots";
            this.buttonMetroidItemDots.Size = new System.Drawing.Size(48, 24);
            this.buttonMetroidItemDots.TabIndex = 13;
            this.buttonMetroidItemDots.UseVisualStyleBackColor = false;
            this.buttonMetroidItemDots.Click += new System.EventHandler(this.buttonDots_Click);
            // 
            // labelMetroidPortalDots
            // 
            this.labelMetroidPortalDots.Location = new System.Drawing.Point(16, 280);
            this.labelMetroidPortalDots.Name = "labelMetroidPortalDots";
            this.labelMetroidPortalDots.Size = new System.Drawing.Size(136, 24);
            this.labelMetroidPortalDots.TabIndex = 14;
            this.labelMetroidPortalDots.Text = "Metroid portal dots:";
            this.labelMetroidPortalDots.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonMetroidPortalDots
            // 
            this.buttonMetroidPortalDots.Location = new System.Drawing.Point(152, 280);
            this.buttonMetroidPortalDots.Name = "buttonMetroidPortalDots";
            this.buttonMetroidPortalDots.Size = new System.Drawing.Size(48, 24);
            this.buttonMetroidPortalDots.TabIndex = 15;
            this.buttonMetroidPortalDots.UseVisualStyleBackColor = false;
            this.buttonMetroidPortalDots.Click += new System.EventHandler(this.buttonDots_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(168, 316);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(80, 24);
            this.buttonOK.TabIndex = 16;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(256, 316);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(80, 24);
            this.buttonCancel.TabIndex = 17;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // UserPrefsDlg
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(352, 356);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonMetroidPortalDots);
            this.Controls.Add(this.labelMetroidPortalDots);
            this.Controls.Add(this.buttonMetroidItemDots);
            this.Controls.Add(this.labelMetroidItemDots);
            this.Controls.Add(this.buttonZeldaPortalDots);
            this.Controls.Add(this.labelZeldaPortalDots);
            this.Controls.Add(this.buttonZeldaDungeonDots);
            this.Controls.Add(this.labelZeldaDungeonDots);
            this.Controls.Add(this.buttonZeldaItemDots);
            this.Controls.Add(this.labelZeldaItemDots);
            this.Controls.Add(this.checkPauseShowsMetroidMap);
            this.Controls.Add(this.checkStackIceWave);
            this.Controls.Add(this.checkQuickSelect);
            this.Controls.Add(this.checkDisableBeeping);
            this.Controls.Add(this.checkDisableMusic);
            this.Controls.Add(this.checkDisplayItemName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserPrefsDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Preferences";
            this.Load += new System.EventHandler(this.this_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckBox checkDisplayItemName;
        private System.Windows.Forms.CheckBox checkDisableMusic;
        private System.Windows.Forms.CheckBox checkDisableBeeping;
        private System.Windows.Forms.CheckBox checkQuickSelect;
        private System.Windows.Forms.CheckBox checkStackIceWave;
        private System.Windows.Forms.CheckBox checkPauseShowsMetroidMap;
        private System.Windows.Forms.Label labelZeldaItemDots;
        private System.Windows.Forms.Button buttonZeldaItemDots;
        private System.Windows.Forms.Label labelZeldaDungeonDots;
        private System.Windows.Forms.Button buttonZeldaDungeonDots;
        private System.Windows.Forms.Label labelZeldaPortalDots;
        private System.Windows.Forms.Button buttonZeldaPortalDots;
        private System.Windows.Forms.Label labelMetroidItemDots;
        private System.Windows.Forms.Button buttonMetroidItemDots;
        private System.Windows.Forms.Label labelMetroidPortalDots;
        private System.Windows.Forms.Button buttonMetroidPortalDots;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
