/*
 * Static state shared across the launcher: the current profile, the loaded save file, the main
 * form, undo-step settings and the group display formats and font.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Media;


namespace Launcher
{
	class Main
	{
		public static Oblivion.SaveFile.SaveFile OSaveFile;
		private static string _Profile="";

		public static MainForm MainForm;

		public static string Profile
		{
			set
			{
				// The setter stores the value, then tells the main form's MCP and MCS to refresh.
				// MainForm must already be assigned before the first set.
				_Profile = value;
				if (Launcher.Main.MainForm.MCP != null)
				{
					Launcher.Main.MainForm.MCP.ProfileChanged();
				}
				if (Launcher.Main.MainForm.MCS != null)
				{
					Launcher.Main.MainForm.MCS.ProfileChanged();
				}
			}
			get
			{
				return _Profile;
			}
		}
		
		
		
		public static bool IsStepsActions = false;
		public static string StepPath="";
		private static int _SaveStepsCount = -1;
		public static int SaveStepsCount
		{
			set
			{
				_SaveStepsCount = value;
				Functions.XMLSetMainOptionsValue("SaveStepsCount",_SaveStepsCount.ToString());
			}
			get
			{
				// -1 marks the value as not yet read. A missing, unparsable or zero setting gives
				// 5, since TryParse leaves res at 0 on failure. A setting of "8" gives 8 and is
				// cached.
				if (_SaveStepsCount == -1)
				{
					int res=5;
					int.TryParse(Functions.XMLGetMainOptionsValue("SaveStepsCount"),out res);
					_SaveStepsCount = res==0?5:res;
				}
				return _SaveStepsCount;
			}
		}

		public static string GroupFormat="[{0}]";

		public static string PluginInGroupFormat="     {0}";

		public static Font GroupFont = new Font("Monotype Corsiva", 11.25F, FontStyle.Bold|FontStyle.Italic);

	}
}
