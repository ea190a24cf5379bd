using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Launcher
{
	/// <summary>
	/// Группы плагинов текущего профиля. A group is a row with IsGroup set in the profile's plugin
	/// list, and a grouped plugin names it in GroupName; every change reads that whole list,
	/// changes it and writes it back at once. With IsOnlyGroupAction false the control also
	/// chooses the group for GroupsForm's caller and sets the form's DialogResult.
	/// </summary>
	public partial class GroupsControl : UserControl
	{
		private string _Group = "";

		public GroupsControl(bool IsOnlyGroupAction)
		{
			InitializeComponent();
			Functions.SetSkin(this);
			Functions.SetFont(this);

			btnSelect.Visible = !IsOnlyGroupAction;
			btnOutOfGroup.Visible = !IsOnlyGroupAction;
			btnClose.Text = IsOnlyGroupAction ? "Закрыть" : "Отмена";
			FillGroups();
		}

		/// <summary>
		/// The chosen group's name, "-" to take the plugins out of their group, or "" for nothing.
		/// </summary>
		public string Group
		{
			get { return _Group; }
		}

		private string SelectedGroup
		{
			get { return lvGroups.SelectedItems.Count == 0 ? "" : lvGroups.SelectedItems[0].Text; }
		}

		private void FillGroups()
		{
			lvGroups.Items.Clear();
			foreach (Functions.FileFormat Group in Functions.XMLPluginGroups)
				lvGroups.Items.Add(Group.FileName).ForeColor = Group.GroupColor;
		}

		/// <summary>
		/// "-" and "" mean "out of the group" and "nothing" to the caller, so neither is a name.
		/// </summary>
		private bool IsNewNameCorrect(string GroupName)
		{
			if (GroupName.Equals("") || GroupName.Equals("-"))
			{
				MessageBox.Show(Main.MainForm, "Введите имя группы");
				return false;
			}
			if (Functions.ListViewIndexOf(lvGroups, GroupName) != -1)
			{
				MessageBox.Show(Main.MainForm, "Группа с таким именем уже существует");
				return false;
			}
			return true;
		}

		/// <summary>
		/// Renames and recolours the group, or deletes it, and renames its members or takes them
		/// out of it.
		/// </summary>
		private void ChangeGroup(string GroupName, string NewName, Color NewColor, bool IsDelete)
		{
			List<Functions.FileFormat> Plugins = new List<Functions.FileFormat>();
			foreach (Functions.FileFormat Plugin in Functions.XMLCurrentProfilePlugins)
			{
				Functions.FileFormat Row = Plugin;
				if (Row.IsGroup && Row.FileName.ToLower().Equals(GroupName.ToLower()))
				{
					if (IsDelete) continue;
					Row.FileName = NewName;
					Row.GroupColor = NewColor;
				}
				else if (Row.GroupName.ToLower().Equals(GroupName.ToLower()))
				{
					Row.GroupName = IsDelete ? "" : NewName;
				}
				Plugins.Add(Row);
			}
			Functions.XMLCurrentProfilePlugins = Plugins.ToArray();
			FillGroups();
		}

		private void lvGroups_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!SelectedGroup.Equals(""))
				txtbxGroupName.Text = SelectedGroup;
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			string GroupName = txtbxGroupName.Text.Trim();
			if (!IsNewNameCorrect(GroupName)) return;

			List<Functions.FileFormat> Plugins = new List<Functions.FileFormat>(Functions.XMLCurrentProfilePlugins);
			Functions.FileFormat Group = new Functions.FileFormat();
			Group.FileName = GroupName;
			Group.GroupName = "";
			Group.IsGroup = true;
			Group.GroupColor = Skin.FontColor;
			Plugins.Add(Group);
			Functions.XMLCurrentProfilePlugins = Plugins.ToArray();
			FillGroups();
			lvGroups.Items[Functions.ListViewIndexOf(lvGroups, GroupName)].Selected = true;
		}

		private void btnRename_Click(object sender, EventArgs e)
		{
			string NewName = txtbxGroupName.Text.Trim();
			if (SelectedGroup.Equals("") || !IsNewNameCorrect(NewName)) return;
			ChangeGroup(SelectedGroup, NewName, lvGroups.SelectedItems[0].ForeColor, false);
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			if (SelectedGroup.Equals("")) return;
			if (MessageBox.Show(Main.MainForm, "Удалить группу \"" + SelectedGroup + "\"?", "Подтвердите действие", MessageBoxButtons.YesNo) != DialogResult.Yes)
				return;
			ChangeGroup(SelectedGroup, "", Color.Empty, true);
		}

		private void btnColor_Click(object sender, EventArgs e)
		{
			if (SelectedGroup.Equals("")) return;
			colorDialog1.Color = lvGroups.SelectedItems[0].ForeColor;
			if (colorDialog1.ShowDialog() != DialogResult.OK) return;
			ChangeGroup(SelectedGroup, SelectedGroup, colorDialog1.Color, false);
		}

		private void btnSelect_Click(object sender, EventArgs e)
		{
			if (SelectedGroup.Equals("")) return;
			_Group = SelectedGroup;
			FindForm().DialogResult = DialogResult.OK;
		}

		private void btnOutOfGroup_Click(object sender, EventArgs e)
		{
			_Group = "-";
			FindForm().DialogResult = DialogResult.OK;
		}
	}
}
