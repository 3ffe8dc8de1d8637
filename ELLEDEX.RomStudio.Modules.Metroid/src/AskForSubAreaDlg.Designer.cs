namespace ELLEDEX.RomStudio.Modules.Metroid
{
	partial class AskForSubAreaDlg
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button buttonOption1;
		private System.Windows.Forms.Button buttonOption2;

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
			this.buttonOption1 = new System.Windows.Forms.Button();
			this.buttonOption2 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// buttonOption1
			// 
			this.buttonOption1.Location = new System.Drawing.Point(16, 16);
			this.buttonOption1.Name = "buttonOptionA";
			this.buttonOption1.Size = new System.Drawing.Size(168, 24);
			this.buttonOption1.TabIndex = 0;
			this.buttonOption1.Text = "A";
			this.buttonOption1.UseVisualStyleBackColor = true;
			this.buttonOption1.Click += new System.EventHandler(this.buttonOption1_Click);
			// 
			// buttonOption2
			// 
			this.buttonOption2.Location = new System.Drawing.Point(16, 56);
			this.buttonOption2.Name = "buttonOptionB";
			this.buttonOption2.Size = new System.Drawing.Size(168, 24);
			this.buttonOption2.TabIndex = 1;
			this.buttonOption2.Text = "B";
			this.buttonOption2.UseVisualStyleBackColor = true;
			this.buttonOption2.Click += new System.EventHandler(this.buttonOption2_Click);
			// 
			// AskForSubAreaDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(200, 96);
			this.Controls.Add(this.buttonOption2);
			this.Controls.Add(this.buttonOption1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "AskForSubAreaDlg";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Which Part?";
			this.TopMost = true;
			this.ResumeLayout(false);
		}

		#endregion
	}
}
