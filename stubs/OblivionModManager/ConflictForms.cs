// Stand-in for OblivionModManager.exe, the mod manager whose conflict forms the launcher opens.
// Each form only lists the plugin paths it is handed; there is no conflict analysis.
using System.Windows.Forms;

namespace OblivionModManager.ConflictReport
{
    public class NewReportGenerator : Form
    {
        ListBox list = new ListBox();

        public NewReportGenerator()
        {
            Text = "Conflict report (stand-in)";
            list.Dock = DockStyle.Fill;
            Controls.Add(list);
        }

        /// <summary>Full paths of the plugins to check; null entries are skipped.</summary>
        public string[] Plugins
        {
            set
            {
                list.Items.Clear();
                foreach (string plugin in value)
                    if (plugin != null) list.Items.Add(plugin);
            }
        }
    }
}

namespace ConflictDetector
{
    public class SettingsForm : OblivionModManager.ConflictReport.NewReportGenerator
    {
        public SettingsForm()
        {
            Text = "Conflict detector (stand-in)";
        }
    }
}
