namespace LOZMX.Launcher
{
    partial class MainForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.buttonLaunch = new System.Windows.Forms.Button();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.menuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileConfigure = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.menuFileExit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMode = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFlags = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFlagsCurrent = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.menuFlagsGenerateBlind = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFlagsApplyBlind = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFlagsRevert = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.menuFlagsDefaults = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFlagsRandomize = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.menuFlagsManage = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.menuFlagsSave = new System.Windows.Forms.ToolStripMenuItem();
            this.menuOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.menuOptsCustomize = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.menuOptsPrefs = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelpReadme = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelpMaps = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuHelpDiscord = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelpSite = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.buttonContinue = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.labelMainStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.updateWorker = new System.ComponentModel.BackgroundWorker();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonLaunch
            // 
            this.buttonLaunch.Location = new System.Drawing.Point(176, 0);
            this.buttonLaunch.Name = "buttonLaunch";
            this.buttonLaunch.Size = new System.Drawing.Size(152, 24);
            this.buttonLaunch.TabIndex = 96;
            this.buttonLaunch.Text = "Start New Game";
            this.toolTip1.SetToolTip(this.buttonLaunch, "Start a new game session with the above settings.");
            this.buttonLaunch.UseVisualStyleBackColor = true;
            this.buttonLaunch.Click += new System.EventHandler(this.buttonStart_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFile,
            this.menuMode,
            this.menuFlags,
            this.menuOptions,
            this.menuHelp});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(720, 24);
            this.menuStrip1.TabIndex = 14;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // menuFile
            // 
            this.menuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFileConfigure,
            this.toolStripSeparator5,
            this.menuFileExit});
            this.menuFile.Name = "menuFile";
            this.menuFile.Size = new System.Drawing.Size(37, 20);
            this.menuFile.Text = "&File";
            // 
            // menuFileConfigure
            // 
            this.menuFileConfigure.Name = "menuFileConfigure";
            this.menuFileConfigure.Size = new System.Drawing.Size(136, 22);
            this.menuFileConfigure.Text = "&Configure...";
            this.menuFileConfigure.Click += new System.EventHandler(this.menuFileConfigure_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(133, 6);
            // 
            // menuFileExit
            // 
            this.menuFileExit.Name = "menuFileExit";
            this.menuFileExit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
            this.menuFileExit.Size = new System.Drawing.Size(136, 22);
            this.menuFileExit.Text = "E&xit";
            this.menuFileExit.Click += new System.EventHandler(this.menuFileExit_Click);
            // 
            // menuMode
            // 
            this.menuMode.Name = "menuMode";
            this.menuMode.Size = new System.Drawing.Size(50, 20);
            this.menuMode.Text = "&Mode";
            // 
            // menuFlags
            // 
            this.menuFlags.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFlagsCurrent,
            this.toolStripSeparator3,
            this.menuFlagsGenerateBlind,
            this.menuFlagsApplyBlind,
            this.menuFlagsRevert,
            this.toolStripSeparator4,
            this.menuFlagsDefaults,
            this.menuFlagsRandomize,
            this.toolStripSeparator6,
            this.menuFlagsManage,
            this.toolStripSeparator8,
            this.menuFlagsSave});
            this.menuFlags.Name = "menuFlags";
            this.menuFlags.Size = new System.Drawing.Size(46, 20);
            this.menuFlags.Text = "F&lags";
            // 
            // menuFlagsCurrent
            // 
            this.menuFlagsCurrent.Name = "menuFlagsCurrent";
            this.menuFlagsCurrent.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            this.menuFlagsCurrent.Size = new System.Drawing.Size(224, 22);
            this.menuFlagsCurrent.Text = "&View/Apply Flagset...";
            this.menuFlagsCurrent.Click += new System.EventHandler(this.menuFlagsCurrent_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(221, 6);
            // 
            // menuFlagsGenerateBlind
            // 
            this.menuFlagsGenerateBlind.Name = "menuFlagsGenerateBlind";
            this.menuFlagsGenerateBlind.Size = new System.Drawing.Size(224, 22);
            this.menuFlagsGenerateBlind.Text = "&Generate Blind Flagset...";
            this.menuFlagsGenerateBlind.Click += new System.EventHandler(this.menuFlagsGenerateBlind_Click);
            // 
            // menuFlagsApplyBlind
            // 
            this.menuFlagsApplyBlind.Name = "menuFlagsApplyBlind";
            this.menuFlagsApplyBlind.Size = new System.Drawing.Size(224, 22);
            this.menuFlagsApplyBlind.Text = "&Apply Blind Flagset...";
            this.menuFlagsApplyBlind.Click += new System.EventHandler(this.menuFlagsApplyBlind_Click);
            // 
            // menuFlagsRevert
            // 
            this.menuFlagsRevert.Enabled = false;
            this.menuFlagsRevert.Name = "menuFlagsRevert";
            this.menuFlagsRevert.Size = new System.Drawing.Size(224, 22);
            this.menuFlagsRevert.Text = "&Unapply Blind Flagset";
            this.menuFlagsRevert.Click += new System.EventHandler(this.menuFlagsRevert_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(221, 6);
            // 
            // menuFlagsDefaults
            // 
            this.menuFlagsDefaults.Name = "menuFlagsDefaults";
            this.menuFlagsDefaults.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
            this.menuFlagsDefaults.Size = new System.Drawing.Size(224, 22);
            this.menuFlagsDefaults.Text = "&Defaults";
            this.menuFlagsDefaults.Click += new System.EventHandler(this.menuFlagsDefaults_Click);
            // 
            // menuFlagsRandomize
            // 
            this.menuFlagsRandomize.Name = "menuFlagsRandomize";
            this.menuFlagsRandomize.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
            this.menuFlagsRandomize.Size = new System.Drawing.Size(224, 22);
            this.menuFlagsRandomize.Text = "&Randomize All";
            this.menuFlagsRandomize.Click += new System.EventHandler(this.menuFlagsRandomize_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(221, 6);
            // 
            // menuFlagsManage
            // 
            this.menuFlagsManage.Name = "menuFlagsManage";
            this.menuFlagsManage.Size = new System.Drawing.Size(224, 22);
            this.menuFlagsManage.Text = "&Flagset Libray...";
            this.menuFlagsManage.Click += new System.EventHandler(this.menuFlagsManage_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(221, 6);
            // 
            // menuFlagsSave
            // 
            this.menuFlagsSave.Name = "menuFlagsSave";
            this.menuFlagsSave.Size = new System.Drawing.Size(224, 22);
            this.menuFlagsSave.Text = "&Save Current As...";
            this.menuFlagsSave.Click += new System.EventHandler(this.menuFlagsSave_Click);
            // 
            // menuOptions
            // 
            this.menuOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuOptsCustomize,
            this.toolStripSeparator7,
            this.menuOptsPrefs});
            this.menuOptions.Name = "menuOptions";
            this.menuOptions.Size = new System.Drawing.Size(61, 20);
            this.menuOptions.Text = "&Options";
            // 
            // menuOptsCustomize
            // 
            this.menuOptsCustomize.Name = "menuOptsCustomize";
            this.menuOptsCustomize.Size = new System.Drawing.Size(165, 22);
            this.menuOptsCustomize.Text = "&Customizations...";
            this.menuOptsCustomize.Click += new System.EventHandler(this.menuOptsCustomize_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(162, 6);
            // 
            // menuOptsPrefs
            // 
            this.menuOptsPrefs.Name = "menuOptsPrefs";
            this.menuOptsPrefs.Size = new System.Drawing.Size(165, 22);
            this.menuOptsPrefs.Text = "&Preferences...";
            this.menuOptsPrefs.Click += new System.EventHandler(this.menuOptsPrefs_Click);
            // 
            // menuHelp
            // 
            this.menuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuHelpReadme,
            this.menuHelpMaps,
            this.toolStripSeparator2,
            this.menuHelpDiscord,
            this.menuHelpSite,
            this.toolStripSeparator1,
            this.menuHelpAbout});
            this.menuHelp.Name = "menuHelp";
            this.menuHelp.Size = new System.Drawing.Size(44, 20);
            this.menuHelp.Text = "&Help";
            // 
            // menuHelpReadme
            // 
            this.menuHelpReadme.Name = "menuHelpReadme";
            this.menuHelpReadme.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.menuHelpReadme.Size = new System.Drawing.Size(161, 22);
            this.menuHelpReadme.Text = "View Help...";
            this.menuHelpReadme.Click += new System.EventHandler(this.menuHelpReadme_Click);
            // 
            // menuHelpMaps
            // 
            this.menuHelpMaps.Name = "menuHelpMaps";
            this.menuHelpMaps.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.menuHelpMaps.Size = new System.Drawing.Size(161, 22);
            this.menuHelpMaps.Text = "View Maps...";
            this.menuHelpMaps.Click += new System.EventHandler(this.menuHelpMaps_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(158, 6);
            // 
            // menuHelpDiscord
            // 
            this.menuHelpDiscord.Name = "menuHelpDiscord";
            this.menuHelpDiscord.Size = new System.Drawing.Size(161, 22);
            this.menuHelpDiscord.Text = "&Discord Channel";
            this.menuHelpDiscord.Click += new System.EventHandler(this.menuHelpDiscord_Click);
            // 
            // menuHelpSite
            // 
            this.menuHelpSite.Name = "menuHelpSite";
            this.menuHelpSite.Size = new System.Drawing.Size(161, 22);
            this.menuHelpSite.Text = "&Website";
            this.menuHelpSite.Click += new System.EventHandler(this.menuHelpSite_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(158, 6);
            // 
            // menuHelpAbout
            // 
            this.menuHelpAbout.Name = "menuHelpAbout";
            this.menuHelpAbout.Size = new System.Drawing.Size(161, 22);
            this.menuHelpAbout.Text = "&About...";
            this.menuHelpAbout.Click += new System.EventHandler(this.menuHelpAbout_Click);
            // 
            // buttonContinue
            // 
            this.buttonContinue.Location = new System.Drawing.Point(8, 0);
            this.buttonContinue.Name = "buttonContinue";
            this.buttonContinue.Size = new System.Drawing.Size(152, 24);
            this.buttonContinue.TabIndex = 95;
            this.buttonContinue.Text = "Continue Previous Game";
            this.toolTip1.SetToolTip(this.buttonContinue, "Continue playing last game session.");
            this.buttonContinue.UseVisualStyleBackColor = true;
            this.buttonContinue.Click += new System.EventHandler(this.buttonContinue_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControl1.Location = new System.Drawing.Point(16, 48);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(688, 352);
            this.tabControl1.TabIndex = 3;
            this.tabControl1.MouseLeave += new System.EventHandler(this.tabControl1_MouseLeave);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.labelMainStatus});
            this.statusStrip1.Location = new System.Drawing.Point(0, 459);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(720, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 97;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // labelMainStatus
            // 
            this.labelMainStatus.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.labelMainStatus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.labelMainStatus.Name = "labelMainStatus";
            this.labelMainStatus.Size = new System.Drawing.Size(705, 17);
            this.labelMainStatus.Spring = true;
            this.labelMainStatus.Text = "main status label";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(32, 19);
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.buttonContinue);
            this.panelButtons.Controls.Add(this.buttonLaunch);
            this.panelButtons.Location = new System.Drawing.Point(191, 416);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(338, 24);
            this.panelButtons.TabIndex = 98;
            // 
            // updateWorker
            // 
            this.updateWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.updateWorker_DoWork);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(720, 481);
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Legend of Zelda / Metroid Crossover";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.this_FormClosing);
            this.Load += new System.EventHandler(this.this_Load);
            this.Shown += new System.EventHandler(this.this_Shown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonLaunch;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem menuFile;
        private System.Windows.Forms.ToolStripMenuItem menuFileExit;
        private System.Windows.Forms.ToolStripMenuItem menuHelp;
        private System.Windows.Forms.ToolStripMenuItem menuHelpAbout;
        private System.Windows.Forms.ToolStripMenuItem menuHelpDiscord;
        private System.Windows.Forms.ToolStripMenuItem menuHelpSite;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem menuFlags;
        private System.Windows.Forms.ToolStripMenuItem menuFlagsDefaults;
        private System.Windows.Forms.ToolStripMenuItem menuFlagsRandomize;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolStripMenuItem menuHelpReadme;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.Button buttonContinue;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.ToolStripMenuItem menuFileConfigure;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel labelMainStatus;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.ToolStripMenuItem menuHelpMaps;
        private System.Windows.Forms.ToolStripMenuItem menuFlagsManage;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem menuFlagsCurrent;
        private System.Windows.Forms.ToolStripMenuItem menuOptions;
        private System.Windows.Forms.ToolStripMenuItem menuOptsCustomize;
        private System.Windows.Forms.ToolStripMenuItem menuOptsPrefs;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem menuFlagsGenerateBlind;
        private System.Windows.Forms.ToolStripMenuItem menuFlagsApplyBlind;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem menuMode;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem menuFlagsRevert;
        private System.Windows.Forms.ToolStripMenuItem menuFlagsSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.ComponentModel.BackgroundWorker updateWorker;
    }
}
