using System.IO;
using System.Windows.Forms;

namespace Launcher
{
	/// <summary>
	/// Выбор скина: lists the folders under Skins beside the program and marks the current one. It
	/// stores nothing; MainForm stores Skin after OK.
	/// </summary>
	public partial class SkinForm : BaseForm
	{
		public SkinForm()
		{
			InitializeComponent();
			Functions.SetSkin(BFMainPanel);
			Functions.SetFont(BFMainPanel);

			string SkinsPath = Path.GetDirectoryName(Application.ExecutablePath) + "\\Skins\\";
			if (!Directory.Exists(SkinsPath)) return;
			foreach (string SkinDir in Directory.GetDirectories(SkinsPath))
				lstbxSkins.Items.Add(Path.GetFileName(SkinDir));
			lstbxSkins.SelectedIndex = lstbxSkins.Items.IndexOf(Functions.XMLGetMainOptionsValue("Skin"));
		}

		/// <summary>
		/// The chosen skin folder's name, or "" when none is chosen.
		/// </summary>
		public string Skin
		{
			get { return lstbxSkins.SelectedIndex == -1 ? "" : lstbxSkins.SelectedItem.ToString(); }
		}
	}
}
