/*
 * Shows the profiles in a combo box whose item 0 is the placeholder "Новый..". Choosing the
 * placeholder starts creating a profile. Choosing any other item sets Main.Profile and stores it
 * as LastPlayer. The delete button removes the selected profile. FillProfileList rebuilds the
 * items from the settings file. Each index change, made by the user or by code, runs
 * ProfileChanged.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

namespace Launcher
{
	public partial class ProfilesControl : UserControl
	{
		public ProfilesControl()
		{
			InitializeComponent();
			Functions.SetSkin(this);
			Functions.SetFont(this);
		}

		#region public property

		public Button DeleteProfilebtn
		{
			get { return btnDeleteProfile; }
			// Setting this does not replace the button; it only copies the given button's Dock.
			set {btnDeleteProfile.Dock= value.Dock;}
		}
		#endregion

		#region New User
		private void NewUser()
		{
			try
			{
				if (!Functions.IsSaveDirCorrect())
				{
					MessageBox.Show(this, Functions.ErrorString);
					return;
				}
				// Leaves the placeholder so it is not selected after the dialog. The change event
				// this raises returns at once in ProfileChanged, because the index is -1.
				cmbbxProfiles.SelectedIndex = -1;
				AddProfile addProfile = new AddProfile();
				addProfile.ShowDialog();

				// An empty name means nothing was entered. The first real profile is selected if
				// one exists, and the method returns either way.
				if (addProfile.NewProfile == "")
				{
					if (cmbbxProfiles.Items.Count > 1)
						cmbbxProfiles.SelectedIndex = 1; return;
				}
				// IndexOf matches the exact string, so the duplicate check only catches names that
				// are identical.
				if (cmbbxProfiles.Items.IndexOf(addProfile.NewProfile) != -1)
				{
					MessageBox.Show(Main.MainForm, "Профиль с введенным именем уже существует");
					SetNormalIndex();
					return;
				}
				// Indexing the first character is safe here, because an empty name has already
				// returned.
				if (Char.IsDigit(addProfile.NewProfile[0]))
				{
					MessageBox.Show(Main.MainForm, "Нельзя начинать имя профиля с цифры");
					SetNormalIndex();
					return;
				}
				if (!Functions.CreateProfile(addProfile.NewProfile))
				{
					MessageBox.Show(Main.MainForm, "Не удалось создать профиль");
					Main.Profile = "";
					return;
				}
				// The item is added only after CreateProfile succeeds. A failure to create the
				// saves folder under SavesPath is only reported or logged, and the profile stays.
				cmbbxProfiles.Items.Add(addProfile.NewProfile);
				try
				{
					DirectoryInfo dir = Directory.CreateDirectory(OblivionOptions.SavesPath + addProfile.NewProfile + "\\");
					if (!dir.Exists)
						MessageBox.Show(this,"Папка с профилем не создана!"+Environment.NewLine+OblivionOptions.SavesPath+"\\"+addProfile.NewProfile+"\\"+Environment.NewLine+"Возможно нет прав у программы. Создайте по указанному пути ее сами.");
				}
				catch (Exception ex)
				{
					Log.Write("CreateProfileDirectory error: " + ex.Message);
				}
					
				// Selecting the new item raises SelectedIndexChanged, which makes it the current
				// profile and the stored LastPlayer.
				cmbbxProfiles.SelectedIndex = cmbbxProfiles.Items.IndexOf(addProfile.NewProfile);
			}
			catch (Exception ex)
			{
				Log.Write("NewUser error: " + ex.Message);
			}
		}
		#endregion

		private void cmbbxProfiles_DropDownClosed(object sender, EventArgs e)
		{
			grbxProfiles.Focus();
		}

		private void btnDeleteProfile_Click(object sender, EventArgs e)
		{
			// Index 0 is the placeholder, so only real profiles can be deleted.
			if (cmbbxProfiles.SelectedIndex > 0)
			{
				if (MessageBox.Show(this,"Удалить профиль \"" + Main.Profile + "\" ?", "Удаление профиля", MessageBoxButtons.YesNo) == DialogResult.Yes)
				{
					Functions.DeleteProfile(Main.Profile);
					//удаление информации из xml о главном профиле
					if (Main.Profile.ToLower().Equals(Functions.XMLGetMainOptionsValue("MainProfile").ToLower()))
						Functions.XMLSetMainOptionsValue("MainProfile", "");
					// Main.Profile is cleared before the item is removed. Any change event raised
					// in between then sees no old profile.
					Main.Profile = "";
					cmbbxProfiles.Items.Remove(cmbbxProfiles.Items[cmbbxProfiles.SelectedIndex]);
					SetNormalIndex();
					// SetNormalIndex raises the change event only if the index actually changes.
					// This call sets Main.Profile from the resulting selection in either case.
					ProfileChanged();
				}
			}
		}

		#region  Профили
		public void ProfileChanged()
		{
			// -1 means nothing is selected, 0 starts the new-profile dialog, and any other index
			// becomes the current profile.
			if (cmbbxProfiles.SelectedIndex == -1)
				return;
			if (cmbbxProfiles.SelectedIndex == 0)
			{
				NewUser();
				return;
			}


			Main.Profile = CurrentProfile;
			Functions.XMLSetMainOptionsValue("LastPlayer", Main.Profile);
		}

		private string CurrentProfile
		{
			get
			{
				if (cmbbxProfiles.SelectedIndex == -1)
					return "";
				return cmbbxProfiles.Items[cmbbxProfiles.SelectedIndex].ToString();
			}
		}

		private void cmbbxProfiles_SelectedIndexChanged(object sender, EventArgs e)
		{
			ProfileChanged();
		}

		//выбрать нормальное состояние профилей
		private void SetNormalIndex()
		{
			// With only the placeholder or no items, nothing is selected; otherwise the first real
			// profile at index 1 is.
			if(cmbbxProfiles.Items.Count == 1 || cmbbxProfiles.Items.Count==0)
				cmbbxProfiles.SelectedIndex = -1; 
			else
				cmbbxProfiles.SelectedIndex=1;
		}


		//получить список профилей из xml файла
		public void FillProfileList()
		{
			try
			{
				cmbbxProfiles.Items.Clear();
				// Re-added first so the placeholder always sits at index 0.
				cmbbxProfiles.Items.Add("Новый..");
				if (!File.Exists(Application.ExecutablePath+".config"))
					return;
				string[] profiles = Functions.ProfilesFromXml();
				if (profiles == null)
					return;
				for (int i = 0; i < profiles.Length; i++)
					cmbbxProfiles.Items.Add(profiles[i]);
				if (cmbbxProfiles.Items.Count > 1)
				{
					// If LastPlayer is missing, IndexOf gives -1 and Math.Max selects 1. If it
					// sits at index 3, 3 is selected. A match on the placeholder, at index 0, also
					// becomes 1.
					cmbbxProfiles.SelectedIndex = Math.Max(cmbbxProfiles.Items.IndexOf(Functions.XMLGetMainOptionsValue("LastPlayer")),1);	
				}	
			}
			catch (Exception ex)
			{
				Log.Write("FillProfileList error: " + ex.Message);
			}
		}
		#endregion

		private void cmbbxProfiles_DrawItem(object sender, DrawItemEventArgs e)
		{
			try
			{
				// -1 is passed when there is no item to draw.
				if (e.Index == -1)
					return;
				// The placeholder is drawn gray unless it is highlighted. The brushes and pens are
				// freed once the item is drawn.
				Brush brush = new SolidBrush(e.Index == 0 ? Skin.GrayFontColor : Skin.FontColor);
				string itemText = cmbbxProfiles.Items[e.Index].ToString();
				if ((e.State & DrawItemState.Selected) != 0)
				{ // This is how to set the background color
					using (Brush back = new SolidBrush(Skin.BackColor)) e.Graphics.FillRectangle(back, e.Bounds);
					using (Brush fore = new SolidBrush(Skin.FontColor)) e.Graphics.DrawString(itemText, cmbbxProfiles.Font, fore, e.Bounds);
					// The selected item gets a black frame. Other items are framed in the
					// background color, which covers a frame left from an earlier highlight.
					e.Graphics.DrawRectangle(Pens.Black, e.Bounds);
				}
				else
				{
					using (Brush back = new SolidBrush(Skin.BackColor)) e.Graphics.FillRectangle(back, e.Bounds);
					e.Graphics.DrawString(itemText, cmbbxProfiles.Font, brush, e.Bounds);
					using (Pen pen = new Pen(Skin.BackColor)) e.Graphics.DrawRectangle(pen, e.Bounds);
				}
				brush.Dispose();
			}
			catch (Exception ex)
			{
			
				Log.Write("cmbbxProfiles_DrawItem error: "+ex.Message);
			}
		}
	}
}
