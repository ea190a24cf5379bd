namespace Launcher
{
	partial class Options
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
			this.pnlMain = new System.Windows.Forms.Panel();
			this.lblGamePath = new System.Windows.Forms.Label();
			this.txtbxGamePath = new System.Windows.Forms.TextBox();
			this.btnGamePath = new System.Windows.Forms.Button();
			this.lblProfilePath = new System.Windows.Forms.Label();
			this.txtbxProfilePath = new System.Windows.Forms.TextBox();
			this.btnProfilePath = new System.Windows.Forms.Button();
			this.lblPluginsFile = new System.Windows.Forms.Label();
			this.txtbxPluginsFile = new System.Windows.Forms.TextBox();
			this.btnPluginsFile = new System.Windows.Forms.Button();
			this.lblTargetExe = new System.Windows.Forms.Label();
			this.txtbxTargetExe = new System.Windows.Forms.TextBox();
			this.btnTargetExe = new System.Windows.Forms.Button();
			this.chkbxCloseAtRun = new System.Windows.Forms.CheckBox();
			this.chkbxRunGameAtEnter = new System.Windows.Forms.CheckBox();
			this.lblSaveStepsCount = new System.Windows.Forms.Label();
			this.nudSaveStepsCount = new System.Windows.Forms.NumericUpDown();
			this.lblGroupFont = new System.Windows.Forms.Label();
			this.lblGroupFontName = new System.Windows.Forms.Label();
			this.btnGroupFont = new System.Windows.Forms.Button();
			this.lblGroupFormat = new System.Windows.Forms.Label();
			this.txtbxGroupFormat = new System.Windows.Forms.TextBox();
			this.lblPluginInGroupFormat = new System.Windows.Forms.Label();
			this.txtbxPluginInGroupFormat = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.fontDialog1 = new System.Windows.Forms.FontDialog();
			this.BFMainPanel.SuspendLayout();
			this.pnlMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudSaveStepsCount)).BeginInit();
			this.SuspendLayout();
			// 
			// BFMainPanel
			// 
			this.BFMainPanel.Controls.Add(this.pnlMain);
			this.BFMainPanel.Size = new System.Drawing.Size(480, 343);
			// 
			// pnlMain
			// 
			this.pnlMain.BackColor = System.Drawing.Color.Transparent;
			this.pnlMain.Controls.Add(this.lblGamePath);
			this.pnlMain.Controls.Add(this.txtbxGamePath);
			this.pnlMain.Controls.Add(this.btnGamePath);
			this.pnlMain.Controls.Add(this.lblProfilePath);
			this.pnlMain.Controls.Add(this.txtbxProfilePath);
			this.pnlMain.Controls.Add(this.btnProfilePath);
			this.pnlMain.Controls.Add(this.lblPluginsFile);
			this.pnlMain.Controls.Add(this.txtbxPluginsFile);
			this.pnlMain.Controls.Add(this.btnPluginsFile);
			this.pnlMain.Controls.Add(this.lblTargetExe);
			this.pnlMain.Controls.Add(this.txtbxTargetExe);
			this.pnlMain.Controls.Add(this.btnTargetExe);
			this.pnlMain.Controls.Add(this.chkbxCloseAtRun);
			this.pnlMain.Controls.Add(this.chkbxRunGameAtEnter);
			this.pnlMain.Controls.Add(this.lblSaveStepsCount);
			this.pnlMain.Controls.Add(this.nudSaveStepsCount);
			this.pnlMain.Controls.Add(this.lblGroupFont);
			this.pnlMain.Controls.Add(this.lblGroupFontName);
			this.pnlMain.Controls.Add(this.btnGroupFont);
			this.pnlMain.Controls.Add(this.lblGroupFormat);
			this.pnlMain.Controls.Add(this.txtbxGroupFormat);
			this.pnlMain.Controls.Add(this.lblPluginInGroupFormat);
			this.pnlMain.Controls.Add(this.txtbxPluginInGroupFormat);
			this.pnlMain.Controls.Add(this.btnOK);
			this.pnlMain.Controls.Add(this.btnCancel);
			this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlMain.Location = new System.Drawing.Point(0, 0);
			this.pnlMain.Name = "pnlMain";
			this.pnlMain.Size = new System.Drawing.Size(480, 343);
			this.pnlMain.TabIndex = 0;
			// 
			// lblGamePath
			// 
			this.lblGamePath.Location = new System.Drawing.Point(6, 11);
			this.lblGamePath.Name = "lblGamePath";
			this.lblGamePath.Size = new System.Drawing.Size(205, 17);
			this.lblGamePath.TabIndex = 0;
			this.lblGamePath.Text = "Папка с игрой:";
			// 
			// txtbxGamePath
			// 
			this.txtbxGamePath.Location = new System.Drawing.Point(210, 8);
			this.txtbxGamePath.Name = "txtbxGamePath";
			this.txtbxGamePath.Size = new System.Drawing.Size(228, 22);
			this.txtbxGamePath.TabIndex = 1;
			// 
			// btnGamePath
			// 
			this.btnGamePath.Location = new System.Drawing.Point(442, 7);
			this.btnGamePath.Name = "btnGamePath";
			this.btnGamePath.Size = new System.Drawing.Size(28, 24);
			this.btnGamePath.TabIndex = 2;
			this.btnGamePath.Text = "...";
			this.btnGamePath.UseVisualStyleBackColor = true;
			this.btnGamePath.Click += new System.EventHandler(this.btnGamePath_Click);
			// 
			// lblProfilePath
			// 
			this.lblProfilePath.Location = new System.Drawing.Point(6, 41);
			this.lblProfilePath.Name = "lblProfilePath";
			this.lblProfilePath.Size = new System.Drawing.Size(205, 17);
			this.lblProfilePath.TabIndex = 3;
			this.lblProfilePath.Text = "Папка профиля:";
			// 
			// txtbxProfilePath
			// 
			this.txtbxProfilePath.Location = new System.Drawing.Point(210, 38);
			this.txtbxProfilePath.Name = "txtbxProfilePath";
			this.txtbxProfilePath.Size = new System.Drawing.Size(228, 22);
			this.txtbxProfilePath.TabIndex = 4;
			// 
			// btnProfilePath
			// 
			this.btnProfilePath.Location = new System.Drawing.Point(442, 37);
			this.btnProfilePath.Name = "btnProfilePath";
			this.btnProfilePath.Size = new System.Drawing.Size(28, 24);
			this.btnProfilePath.TabIndex = 5;
			this.btnProfilePath.Text = "...";
			this.btnProfilePath.UseVisualStyleBackColor = true;
			this.btnProfilePath.Click += new System.EventHandler(this.btnProfilePath_Click);
			// 
			// lblPluginsFile
			// 
			this.lblPluginsFile.Location = new System.Drawing.Point(6, 71);
			this.lblPluginsFile.Name = "lblPluginsFile";
			this.lblPluginsFile.Size = new System.Drawing.Size(205, 17);
			this.lblPluginsFile.TabIndex = 6;
			this.lblPluginsFile.Text = "Файл плагинов:";
			// 
			// txtbxPluginsFile
			// 
			this.txtbxPluginsFile.Location = new System.Drawing.Point(210, 68);
			this.txtbxPluginsFile.Name = "txtbxPluginsFile";
			this.txtbxPluginsFile.Size = new System.Drawing.Size(228, 22);
			this.txtbxPluginsFile.TabIndex = 7;
			// 
			// btnPluginsFile
			// 
			this.btnPluginsFile.Location = new System.Drawing.Point(442, 67);
			this.btnPluginsFile.Name = "btnPluginsFile";
			this.btnPluginsFile.Size = new System.Drawing.Size(28, 24);
			this.btnPluginsFile.TabIndex = 8;
			this.btnPluginsFile.Text = "...";
			this.btnPluginsFile.UseVisualStyleBackColor = true;
			this.btnPluginsFile.Click += new System.EventHandler(this.btnPluginsFile_Click);
			// 
			// lblTargetExe
			// 
			this.lblTargetExe.Location = new System.Drawing.Point(6, 101);
			this.lblTargetExe.Name = "lblTargetExe";
			this.lblTargetExe.Size = new System.Drawing.Size(205, 17);
			this.lblTargetExe.TabIndex = 9;
			this.lblTargetExe.Text = "Запускаемый файл:";
			// 
			// txtbxTargetExe
			// 
			this.txtbxTargetExe.Location = new System.Drawing.Point(210, 98);
			this.txtbxTargetExe.Name = "txtbxTargetExe";
			this.txtbxTargetExe.Size = new System.Drawing.Size(228, 22);
			this.txtbxTargetExe.TabIndex = 10;
			// 
			// btnTargetExe
			// 
			this.btnTargetExe.Location = new System.Drawing.Point(442, 97);
			this.btnTargetExe.Name = "btnTargetExe";
			this.btnTargetExe.Size = new System.Drawing.Size(28, 24);
			this.btnTargetExe.TabIndex = 11;
			this.btnTargetExe.Text = "...";
			this.btnTargetExe.UseVisualStyleBackColor = true;
			this.btnTargetExe.Click += new System.EventHandler(this.btnTargetExe_Click);
			// 
			// chkbxCloseAtRun
			// 
			this.chkbxCloseAtRun.Location = new System.Drawing.Point(6, 130);
			this.chkbxCloseAtRun.Name = "chkbxCloseAtRun";
			this.chkbxCloseAtRun.Size = new System.Drawing.Size(440, 22);
			this.chkbxCloseAtRun.TabIndex = 12;
			this.chkbxCloseAtRun.Text = "Закрывать лаунчер при запуске игры";
			this.chkbxCloseAtRun.UseVisualStyleBackColor = true;
			// 
			// chkbxRunGameAtEnter
			// 
			this.chkbxRunGameAtEnter.Location = new System.Drawing.Point(6, 156);
			this.chkbxRunGameAtEnter.Name = "chkbxRunGameAtEnter";
			this.chkbxRunGameAtEnter.Size = new System.Drawing.Size(440, 22);
			this.chkbxRunGameAtEnter.TabIndex = 13;
			this.chkbxRunGameAtEnter.Text = "Запускать игру клавишей Enter";
			this.chkbxRunGameAtEnter.UseVisualStyleBackColor = true;
			// 
			// lblSaveStepsCount
			// 
			this.lblSaveStepsCount.Location = new System.Drawing.Point(6, 187);
			this.lblSaveStepsCount.Name = "lblSaveStepsCount";
			this.lblSaveStepsCount.Size = new System.Drawing.Size(205, 17);
			this.lblSaveStepsCount.TabIndex = 14;
			this.lblSaveStepsCount.Text = "Количество шагов отмены:";
			// 
			// nudSaveStepsCount
			// 
			this.nudSaveStepsCount.Location = new System.Drawing.Point(210, 184);
			this.nudSaveStepsCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.nudSaveStepsCount.Name = "nudSaveStepsCount";
			this.nudSaveStepsCount.Size = new System.Drawing.Size(60, 22);
			this.nudSaveStepsCount.TabIndex = 15;
			this.nudSaveStepsCount.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
			// 
			// lblGroupFont
			// 
			this.lblGroupFont.Location = new System.Drawing.Point(6, 217);
			this.lblGroupFont.Name = "lblGroupFont";
			this.lblGroupFont.Size = new System.Drawing.Size(205, 17);
			this.lblGroupFont.TabIndex = 16;
			this.lblGroupFont.Text = "Шрифт групп:";
			// 
			// lblGroupFontName
			// 
			this.lblGroupFontName.Location = new System.Drawing.Point(210, 214);
			this.lblGroupFontName.Name = "lblGroupFontName";
			this.lblGroupFontName.Size = new System.Drawing.Size(228, 24);
			this.lblGroupFontName.TabIndex = 17;
			this.lblGroupFontName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnGroupFont
			// 
			this.btnGroupFont.Location = new System.Drawing.Point(442, 213);
			this.btnGroupFont.Name = "btnGroupFont";
			this.btnGroupFont.Size = new System.Drawing.Size(28, 24);
			this.btnGroupFont.TabIndex = 18;
			this.btnGroupFont.Text = "...";
			this.btnGroupFont.UseVisualStyleBackColor = true;
			this.btnGroupFont.Click += new System.EventHandler(this.btnGroupFont_Click);
			// 
			// lblGroupFormat
			// 
			this.lblGroupFormat.Location = new System.Drawing.Point(6, 247);
			this.lblGroupFormat.Name = "lblGroupFormat";
			this.lblGroupFormat.Size = new System.Drawing.Size(205, 17);
			this.lblGroupFormat.TabIndex = 19;
			this.lblGroupFormat.Text = "Формат группы:";
			// 
			// txtbxGroupFormat
			// 
			this.txtbxGroupFormat.Location = new System.Drawing.Point(210, 244);
			this.txtbxGroupFormat.Name = "txtbxGroupFormat";
			this.txtbxGroupFormat.Size = new System.Drawing.Size(120, 22);
			this.txtbxGroupFormat.TabIndex = 20;
			// 
			// lblPluginInGroupFormat
			// 
			this.lblPluginInGroupFormat.Location = new System.Drawing.Point(6, 277);
			this.lblPluginInGroupFormat.Name = "lblPluginInGroupFormat";
			this.lblPluginInGroupFormat.Size = new System.Drawing.Size(205, 17);
			this.lblPluginInGroupFormat.TabIndex = 21;
			this.lblPluginInGroupFormat.Text = "Формат плагина в группе:";
			// 
			// txtbxPluginInGroupFormat
			// 
			this.txtbxPluginInGroupFormat.Location = new System.Drawing.Point(210, 274);
			this.txtbxPluginInGroupFormat.Name = "txtbxPluginInGroupFormat";
			this.txtbxPluginInGroupFormat.Size = new System.Drawing.Size(120, 22);
			this.txtbxPluginInGroupFormat.TabIndex = 22;
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(318, 310);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 25);
			this.btnOK.TabIndex = 23;
			this.btnOK.Text = "ОК";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(399, 310);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 25);
			this.btnCancel.TabIndex = 24;
			this.btnCancel.Text = "Отмена";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// Options
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(530, 393);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "Options";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Настройки";
			((System.ComponentModel.ISupportInitialize)(this.nudSaveStepsCount)).EndInit();
			this.BFMainPanel.ResumeLayout(false);
			this.pnlMain.ResumeLayout(false);
			this.pnlMain.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Panel pnlMain;
		private System.Windows.Forms.Label lblGamePath;
		private System.Windows.Forms.TextBox txtbxGamePath;
		private System.Windows.Forms.Button btnGamePath;
		private System.Windows.Forms.Label lblProfilePath;
		private System.Windows.Forms.TextBox txtbxProfilePath;
		private System.Windows.Forms.Button btnProfilePath;
		private System.Windows.Forms.Label lblPluginsFile;
		private System.Windows.Forms.TextBox txtbxPluginsFile;
		private System.Windows.Forms.Button btnPluginsFile;
		private System.Windows.Forms.Label lblTargetExe;
		private System.Windows.Forms.TextBox txtbxTargetExe;
		private System.Windows.Forms.Button btnTargetExe;
		private System.Windows.Forms.CheckBox chkbxCloseAtRun;
		private System.Windows.Forms.CheckBox chkbxRunGameAtEnter;
		private System.Windows.Forms.Label lblSaveStepsCount;
		private System.Windows.Forms.NumericUpDown nudSaveStepsCount;
		private System.Windows.Forms.Label lblGroupFont;
		private System.Windows.Forms.Label lblGroupFontName;
		private System.Windows.Forms.Button btnGroupFont;
		private System.Windows.Forms.Label lblGroupFormat;
		private System.Windows.Forms.TextBox txtbxGroupFormat;
		private System.Windows.Forms.Label lblPluginInGroupFormat;
		private System.Windows.Forms.TextBox txtbxPluginInGroupFormat;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.FontDialog fontDialog1;
	}
}
