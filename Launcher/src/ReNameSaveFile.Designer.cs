namespace Launcher
{
	partial class ReNameSaveFile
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

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnNewFileName = new System.Windows.Forms.Button();
			this.txtbxNewFileName = new System.Windows.Forms.TextBox();
			this.BFMainPanel.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// BFMainPanel
			// 
			this.BFMainPanel.Controls.Add(this.panel1);
			this.BFMainPanel.Size = new System.Drawing.Size(452, 31);
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.Transparent;
			this.panel1.Controls.Add(this.btnNewFileName);
			this.panel1.Controls.Add(this.txtbxNewFileName);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(452, 31);
			this.panel1.TabIndex = 0;
			// 
			// btnNewFileName
			// 
			this.btnNewFileName.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnNewFileName.Font = new System.Drawing.Font("Monotype Corsiva", 11.25F, System.Drawing.FontStyle.Italic);
			this.btnNewFileName.Location = new System.Drawing.Point(371, 3);
			this.btnNewFileName.Name = "btnNewFileName";
			this.btnNewFileName.Size = new System.Drawing.Size(75, 23);
			this.btnNewFileName.TabIndex = 1;
			this.btnNewFileName.Text = "ОК";
			this.btnNewFileName.UseVisualStyleBackColor = true;
			// 
			// txtbxNewFileName
			// 
			this.txtbxNewFileName.BackColor = System.Drawing.Color.Bisque;
			this.txtbxNewFileName.Font = new System.Drawing.Font("Monotype Corsiva", 11.25F, System.Drawing.FontStyle.Italic);
			this.txtbxNewFileName.Location = new System.Drawing.Point(6, 3);
			this.txtbxNewFileName.Name = "txtbxNewFileName";
			this.txtbxNewFileName.Size = new System.Drawing.Size(359, 24);
			this.txtbxNewFileName.TabIndex = 0;
			// 
			// ReNameSaveFile
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(502, 81);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "ReNameSaveFile";
			this.Text = "Переименование файла";
			this.BFMainPanel.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnNewFileName;
		private System.Windows.Forms.TextBox txtbxNewFileName;
	}
}
