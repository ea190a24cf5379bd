/*
 * Lists every stored profile except the source one as check boxes. On Export it writes the plugin
 * list given at construction to the chosen profiles.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Launcher
{
	public partial class ProfilesCheckListBoxControl : UserControl
	{
		/// <summary>
		/// The plugin list written to each target profile. It is fixed when the control is built.
		/// </summary>
		string[] _Plugins;
		private string SProfile="";

		public ProfilesCheckListBoxControl(string SourceProfile,string[] Plugins)
		{
			InitializeComponent();
			Functions.SetSkin(this);
			Functions.SetFont(this);

			SProfile = SourceProfile;
			_Plugins = Plugins;
			FillProfileList();
		}

		#region Получить список профилей для отбраковки(не должен содержать текущий профиль)из xml файла

		public void FillProfileList()
		{
			try
			{
				// Without the settings file next to the executable, the list stays empty.
				if (!File.Exists(Application.ExecutablePath + ".config"))
					return;
				string[] profiles = Functions.ProfilesFromXml();
				if (profiles == null)
					return;
				for (int i = 0; i < profiles.Length; i++)
				{
					// Compared case-insensitively, so with source "Main" both "Main" and "main"
					// are left out.
					if (!profiles[i].ToLower().Equals(SProfile.ToLower()))
						chklstbxProfiles.Items.Add(profiles[i]);
				}
			}
			catch (Exception ex)
			{
				Log.Write("FillProfileList error: " + ex.Message);
			}
		}
		#endregion

		#region экспорт
		/// <summary>
		/// Writes the stored plugin list to the checked profiles, or to every listed one when
		/// IsForAll. An exception stops the loop, and profiles already written stay changed; it
		/// returns false then.
		/// </summary>
		public bool Export(string SourceProfile, string[] Plugins, bool IsForAll)
		{
			try
			{
				if (!IsForAll)
				{
					// Only the checked items are written, in list order.
					for (int i = 0; i < chklstbxProfiles.CheckedItems.Count; i++)
					{
						Functions.SetProfilePlugins((string)chklstbxProfiles.CheckedItems[i], _Plugins);
					}
				}
				else
				{
					for (int i = 0; i < chklstbxProfiles.Items.Count; i++)
					{
						Functions.SetProfilePlugins((string)chklstbxProfiles.Items[i], _Plugins);
					}
				}
				return true;
			}
			catch (Exception ex)
			{
				Log.Write("Export error: " + ex.Message);
				return false;
			}
		}
		#endregion

		private void btnExport_Click(object sender, EventArgs e)
		{
			// Only the checked profiles are written. The confirmation shows only when no exception
			// occurred.
			if (Export(SProfile, _Plugins,false))
				MessageBox.Show(Launcher.Main.MainForm,"Настройки экспортированы");
		}
	}
}
