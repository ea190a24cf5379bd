/*
 * Dialog with one text box whose text SFile reads and sets. Its button closes the dialog with
 * DialogResult.OK.
 */
using System.Windows.Forms;
using Oblivion.SaveFile;

namespace Launcher
{
	public partial class ReNameSaveFile : BaseForm
	{
		public ReNameSaveFile()
		{
			InitializeComponent();
			Functions.SetSkin(BFMainPanel);
			Functions.SetFont(BFMainPanel);
		}
		public string SFile
		{
			get { return txtbxNewFileName.Text; }
			set { txtbxNewFileName.Text = value; }
		}
	}
}
