namespace ELLEDEX.RomStudio.Modules.Metroid
{
	partial class AskForSuitlessDlg
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button buttonNormal;
		private System.Windows.Forms.Button buttonSuitless;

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
			this.buttonNormal = new System.Windows.Forms.Button();
			this.buttonSuitless = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// buttonNormal
			// 
			this.buttonNormal.Location = new System.Drawing.Point(16, 16);
			this.buttonNormal.Name = "buttonNormal";
			this.buttonNormal.Size = new System.Drawing.Size(168, 24);
			this.buttonNormal.TabIndex = 0;
			this.buttonNormal.Text = "Normal Sprite";
			this.buttonNormal.UseVisualStyleBackColor = true;
			this.buttonNormal.Click += new System.EventHandler(this.buttonNormal_Click);
			// 
			// buttonSuitless
			// 
			this.buttonSuitless.Location = new System.Drawing.Point(16, 56);
			this.buttonSuitless.Name = "buttonSuitless";
			this.buttonSuitless.Size = new System.Drawing.Size(168, 24);
			this.buttonSuitless.TabIndex = 1;
			this.buttonSuitless.Text = "Suitless Sprite";
			this.buttonSuitless.UseVisualStyleBackColor = true;
			this.buttonSuitless.Click += new System.EventHandler(this.buttonSuitless_Click);
			// 
			// AskForSuitlessDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(200, 96);
			this.Controls.Add(this.buttonSuitless);
			this.Controls.Add(this.buttonNormal);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "AskForSuitlessDlg";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Mode?";
			this.TopMost = true;
			this.ResumeLayout(false);
		}

		#endregion
	}
}
