// Stand-in for SaveFileViewer2.exe, the save file viewer the launcher opens: a plain form.
using System.Windows.Forms;

namespace SaveFileViewer2
{
    public class MainForm : Form
    {
        public MainForm()
        {
            Text = "Save File Viewer (stand-in)";
        }
    }
}
