/*
 * Dialog that hosts a GroupsControl and exposes the group chosen in it.
 */
using System.Windows.Forms;

namespace Launcher
{
	public partial class GroupsForm : BaseForm
	{
		
		public bool IsOnlyGroupAction = true;
		public GroupsForm(bool IsOnlyGroup)
		{
			// Set before InitializeComponent, because that method passes this value to the
			// GroupsControl constructor.
			IsOnlyGroupAction = IsOnlyGroup;
			InitializeComponent();
			Functions.SetSkin(BFMainPanel);
			Functions.SetFont(BFMainPanel);
		}
		public string Group
		{
			get { return groupsControl1.Group; }
		}
	}
}
