using System;
using System.Drawing;
using System.Windows.Forms;

namespace Launcher
{
	/// <summary>
	/// Настройки программы. The constructor loads the current values and proposes the usual
	/// defaults for empty paths; SaveOptions writes them, also when the dialog is not shown.
	/// </summary>
	public partial class Options : BaseForm
	{
		/// <summary>
		/// Set by OK; Cancel leaves it false and writes nothing.
		/// </summary>
		public bool IsSaved = false;

		private Font GroupFont;

		public Options()
		{
			InitializeComponent();
			Functions.SetSkin(BFMainPanel);
			Functions.SetFont(BFMainPanel);

			txtbxGamePath.Text = DefaultIfEmpty(FolderPath(OblivionOptions.GamePath), FolderPath(Functions.RegistryGameDir));
			txtbxProfilePath.Text = DefaultIfEmpty(FolderPath(OblivionOptions.ProfilePath), Functions.MyDocuments + "\\My Games\\Oblivion\\");
			txtbxPluginsFile.Text = DefaultIfEmpty(OblivionOptions.PluginsFilePath, Functions.LocalApplicationData + "\\Oblivion\\Plugins.txt");
			txtbxTargetExe.Text = DefaultIfEmpty(OblivionOptions.TargetExe, "Oblivion.exe");

			chkbxCloseAtRun.Checked = Functions.XMLCloseAtRun;
			chkbxRunGameAtEnter.Checked = Functions.XMLGetMainOptionsValue("RunGameAtEnter").Equals("1");
			nudSaveStepsCount.Value = Math.Max(nudSaveStepsCount.Minimum, Math.Min(nudSaveStepsCount.Maximum, Main.SaveStepsCount));

			GroupFont = Functions.XMLGroupFont;
			ShowGroupFont();
			txtbxGroupFormat.Text = DefaultIfEmpty(Functions.XMLGetMainOptionsValue("GroupFormat"), Main.GroupFormat);
			txtbxPluginInGroupFormat.Text = DefaultIfEmpty(Functions.XMLGetMainOptionsValue("PluginInGroupFormat"), Main.PluginInGroupFormat);
		}

		/// <summary>
		/// Writes every value as one settings change, so it makes one undo step.
		/// </summary>
		public void SaveOptions()
		{
			Functions.IsNeedSaveStep = false;
			OblivionOptions.GamePath = FolderPath(txtbxGamePath.Text);
			OblivionOptions.ProfilePath = FolderPath(txtbxProfilePath.Text);
			OblivionOptions.PluginsFilePath = txtbxPluginsFile.Text.Trim();
			OblivionOptions.TargetExe = txtbxTargetExe.Text.Trim();
			Functions.XMLSetMainOptionsValue("CloseAtRun", chkbxCloseAtRun.Checked);
			Functions.XMLSetMainOptionsValue("RunGameAtEnter", chkbxRunGameAtEnter.Checked);
			Main.SaveStepsCount = (int)nudSaveStepsCount.Value;
			Functions.XMLGroupFont = GroupFont;
			Functions.XMLSetMainOptionsValue("GroupFormat", txtbxGroupFormat.Text);
			Functions.XMLSetMainOptionsValue("PluginInGroupFormat", txtbxPluginInGroupFormat.Text);
			Functions.IsNeedSaveStep = true;
			Functions.SaveStep();
		}

		/// <summary>
		/// A folder is stored with one trailing backslash, and the OblivionOptions getters add one
		/// more when they read it back, so GamePath + TargetExe and ProfilePath + "Oblivion.ini"
		/// name the files.
		/// </summary>
		private static string FolderPath(string Path)
		{
			Path = Path.Trim().TrimEnd('\\', '/');
			return Path.Equals("") ? "" : Path + "\\";
		}

		private static string DefaultIfEmpty(string Value, string Default)
		{
			return Value.Equals("") ? Default : Value;
		}

		private void ShowGroupFont()
		{
			lblGroupFontName.Font = GroupFont;
			lblGroupFontName.Text = GroupFont.Name + ", " + GroupFont.Size;
		}

		private void BrowseFolder(TextBox Box)
		{
			folderBrowserDialog1.SelectedPath = Box.Text;
			if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
				Box.Text = FolderPath(folderBrowserDialog1.SelectedPath);
		}

		private void btnGamePath_Click(object sender, EventArgs e)
		{
			BrowseFolder(txtbxGamePath);
		}

		private void btnProfilePath_Click(object sender, EventArgs e)
		{
			BrowseFolder(txtbxProfilePath);
		}

		private void btnPluginsFile_Click(object sender, EventArgs e)
		{
			openFileDialog1.Filter = "Файл плагинов (*.txt)|*.txt";
			openFileDialog1.FileName = txtbxPluginsFile.Text;
			if (openFileDialog1.ShowDialog() == DialogResult.OK)
				txtbxPluginsFile.Text = openFileDialog1.FileName;
		}

		/// <summary>
		/// A file inside the game folder is stored relative to it, as GamePath + TargetExe expects.
		/// </summary>
		private void btnTargetExe_Click(object sender, EventArgs e)
		{
			string GameDir = FolderPath(txtbxGamePath.Text).TrimEnd('\\');
			openFileDialog1.Filter = "Программы (*.exe)|*.exe";
			openFileDialog1.FileName = GameDir + "\\" + txtbxTargetExe.Text;
			if (openFileDialog1.ShowDialog() != DialogResult.OK) return;

			string FileName = openFileDialog1.FileName;
			if (!GameDir.Equals("") && FileName.StartsWith(GameDir, StringComparison.OrdinalIgnoreCase))
				FileName = FileName.Substring(GameDir.Length).TrimStart('\\', '/');
			txtbxTargetExe.Text = FileName;
		}

		private void btnGroupFont_Click(object sender, EventArgs e)
		{
			fontDialog1.Font = GroupFont;
			if (fontDialog1.ShowDialog() != DialogResult.OK) return;
			GroupFont = fontDialog1.Font;
			ShowGroupFont();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			SaveOptions();
			IsSaved = true;
			DialogResult = DialogResult.OK;
		}
	}
}
