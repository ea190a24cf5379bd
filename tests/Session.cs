using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Launcher;
using Xunit;

[assembly: Xunit.v3.Parallelization(Mode = Xunit.Sdk.ParallelMode.None)]

namespace Tests
{
    /// <summary>
    /// The launcher as a user has it: its settings file (the running exe's .config, here
    /// Tests.exe.config) made by the test, a small game folder with profiles Hero and Other, and a
    /// guard that hands every dialog the launcher opens to the test's Answer, or closes it and
    /// records it as unexpected, so an error box fails the test instead of blocking it.
    /// </summary>
    static class Session
    {
        public static readonly string ExeDir = Path.GetDirectoryName(Application.ExecutablePath);
        public static readonly string Game = Path.Combine(ExeDir, "game");
        public static readonly string Data = Path.Combine(Game, "Data");
        public static readonly string Profile = Path.Combine(Game, "Profile");
        public static readonly string Ini = Path.Combine(Profile, "Oblivion.ini");
        public static readonly string PluginsTxt = Path.Combine(Game, "Plugins.txt");
        public static readonly string Started = Path.Combine(Game, "started.txt");
        static readonly string Config = Application.ExecutablePath + ".config";
        static readonly string[] Sections = { "MainOptions", "Profiles", "UserPrograms", "ToolsPrograms", "FormsStates", "HotKeys" };

        static Session()
        {
            // xunit queues a last check (await Task.Delay) as the runner returns; Mono aborts if
            // that timer is made while the runtime is already shutting down. A moment at exit
            // lets it be made first.
            AppDomain.CurrentDomain.ProcessExit += delegate { Thread.Sleep(300); };
        }

        public static readonly List<string> Unexpected = new List<string>();
        public static Func<Form, bool> Answer;
        static readonly HashSet<Form> Answered = new HashSet<Form>();
        static System.Windows.Forms.Timer Guard;

        /// <summary>
        /// Plugins Oblivion.esm, A.esp, B.esp and C.esp (oldest first), archives One.bsa and
        /// Two.bsa, the save "Save 1.ess" of Hero (Oblivion.esm and B.esp); Other has no saves.
        /// Hero holds what the launcher stores for that profile (see Plugins). Without settings, the
        /// settings file holds none of the launcher's values, as on a first start.
        /// </summary>
        public static void Reset(bool PluginsInCenter, string Hero = "", bool WithSettings = true)
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                form.Dispose();
            Answer = null;
            Answered.Clear();
            Unexpected.Clear();
            foreach (string dir in new[] { Game, Path.Combine(ExeDir, "Steps"), Path.Combine(ExeDir, "Backup"), Path.Combine(ExeDir, "Skins") })
                if (Directory.Exists(dir)) Directory.Delete(dir, true);

            Directory.CreateDirectory(Data);
            DateTime date = new DateTime(2007, 1, 1);
            foreach (string plugin in new[] { "Oblivion.esm", "A.esp", "B.esp", "C.esp" })
            {
                TestFiles.WritePlugin(Path.Combine(Data, plugin), "Author of " + plugin, "About " + plugin, "Oblivion.esm");
                File.SetLastWriteTime(Path.Combine(Data, plugin), date = date.AddDays(1));
            }
            File.WriteAllText(Path.Combine(Data, "One.bsa"), "");
            File.WriteAllText(Path.Combine(Data, "Two.bsa"), "");
            Directory.CreateDirectory(Path.Combine(Profile, "Saves", "Hero"));
            TestFiles.WriteSave(Path.Combine(Profile, "Saves", "Hero", "Save 1.ess"), 125, "Hero", 3, "Cell", date, "Oblivion.esm", "B.esp");
            File.WriteAllText(Ini, "[General]\nSLocalSavePath=Saves\\\n[Archive]\nSArchiveList=One.bsa, Two.bsa\n[GamePlay]\nfDifficulty=0.0000\n");
            File.WriteAllText(PluginsTxt, "Oblivion.esm\n");
            File.Copy(Path.Combine(ExeDir, "Oblivion.exe"), Path.Combine(Game, "Oblivion.exe"));

            XmlDocument doc = new XmlDocument();
            doc.Load(Config);
            foreach (string section in Sections)
                if (doc.DocumentElement[section] != null)
                    doc.DocumentElement.RemoveChild(doc.DocumentElement[section]);
            if (WithSettings)
            {
                XmlElement options = doc.CreateElement("MainOptions");
                options.InnerXml = "<GameDir>" + Game + "</GameDir><SaveDir>" + Profile + "</SaveDir><PlugFile>" + PluginsTxt +
                    "</PlugFile><TargetExe>Oblivion.exe</TargetExe><LastPlayer>Hero</LastPlayer><FilesSettingsInCenter>" +
                    (PluginsInCenter ? "1" : "0") + "</FilesSettingsInCenter>";
                XmlElement profiles = doc.CreateElement("Profiles");
                profiles.InnerXml = "<Hero><Difficulty>50</Difficulty>" + Hero + "</Hero><Other><Difficulty>50</Difficulty></Other>";
                doc.DocumentElement.AppendChild(options);
                doc.DocumentElement.AppendChild(profiles);
            }
            doc.Save(Config);
            Restart();

            if (Guard != null) Guard.Dispose();
            Guard = new System.Windows.Forms.Timer();
            Guard.Interval = 50;
            Guard.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (!form.Modal || !form.Visible || !Answered.Add(form)) continue;
                    // Answered outside the tick, so a dialog the answer opens is seen by the next.
                    Form dialog = form;
                    dialog.BeginInvoke((MethodInvoker)delegate
                    {
                        if (Answer == null || !Answer(dialog))
                        {
                            Unexpected.Add(Describe(dialog));
                            dialog.DialogResult = DialogResult.Cancel;
                        }
                    });
                }
            };
            Guard.Start();
        }

        /// <summary>
        /// Forgets what the launcher keeps in static fields between reads of its settings, as a
        /// new start of the program would.
        /// </summary>
        public static void Restart()
        {
            foreach (FieldInfo field in typeof(OblivionOptions).GetFields(BindingFlags.NonPublic | BindingFlags.Static))
                field.SetValue(null, "");
            typeof(Launcher.Main).GetField("_Profile", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, "");
            typeof(Launcher.Main).GetField("_SaveStepsCount", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, -1);
            typeof(Functions).GetField("_LastLoadedStep", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, -1);
        }

        /// <summary>
        /// Builds the main window as Program does and shows it.
        /// </summary>
        public static MainForm Start()
        {
            MainForm form = new MainForm();
            form.Show();
            Pump();
            return form;
        }

        /// <summary>
        /// A profile's plugin list, as the launcher stores it, of rows made by Row.
        /// </summary>
        public static string Plugins(params string[] Rows)
        {
            return "<Plugins>" + string.Concat(Rows) + "</Plugins>";
        }

        public static string Row(string Name, bool Checked = true, string Group = "", bool IsGroup = false, string Color = "0")
        {
            return "<Plugin Checked=\"" + (Checked ? "1" : "0") + "\" IsGroup=\"" + (IsGroup ? "1" : "0") + "\" Group=\"" + Group +
                "\" GroupColor=\"" + Color + "\" Name=\"" + Name + "\" />";
        }

        public static void Pump()
        {
            for (int i = 0; i < 10; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Waits until the programs the launcher started, the children of this process, have ended
        /// (read from /proc: the launcher starts them without handing out their Process).
        /// </summary>
        public static void WaitForStartedPrograms()
        {
            string self = System.Diagnostics.Process.GetCurrentProcess().Id.ToString();
            for (int wait = 0; wait < 600; wait++)
            {
                bool running = Directory.GetDirectories("/proc").Any(dir =>
                {
                    try
                    {
                        string stat = File.ReadAllText(Path.Combine(dir, "stat"));
                        return stat.Substring(stat.LastIndexOf(')') + 2).Split(' ')[1] == self;
                    }
                    catch (IOException) { return false; }
                    catch (UnauthorizedAccessException) { return false; }
                });
                if (!running) return;
                Thread.Sleep(100);
            }
        }

        public static void AssertNoUnexpectedDialogs()
        {
            Assert.Empty(Unexpected);
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true)[0];
        }

        public static void Click(Control root, string name)
        {
            Find<Button>(root, name).PerformClick();
        }

        /// <summary>
        /// Clicks the item of the menu strip (or a control's context menu) found by name.
        /// </summary>
        public static void ClickItem(ToolStrip strip, string name)
        {
            Item(strip.Items, name).PerformClick();
        }

        /// <summary>
        /// Mono's ToolStripItemCollection.Find does not look into drop-downs, so this does.
        /// </summary>
        public static ToolStripItem Item(ToolStripItemCollection items, string name)
        {
            foreach (ToolStripItem item in items)
            {
                if (item.Name == name) return item;
                ToolStripDropDownItem dropDown = item as ToolStripDropDownItem;
                ToolStripItem found = dropDown == null ? null : Item(dropDown.DropDownItems, name);
                if (found != null) return found;
            }
            return null;
        }

        public static ToolStrip MainMenu(MainForm form)
        {
            return Find<MenuStrip>(form, "MainMenu");
        }

        /// <summary>
        /// The message of one of the launcher's message boxes.
        /// </summary>
        public static string Message(Form box)
        {
            return string.Join(" ", All(box).OfType<Label>().Select(label => label.Text));
        }

        /// <summary>
        /// Presses the button of a dialog by its text, as in the launcher's message boxes.
        /// </summary>
        public static bool Press(Form dialog, string text)
        {
            All(dialog).OfType<Button>().First(button => button.Text == text).PerformClick();
            return true;
        }

        public static string[] Texts(ListView list)
        {
            return list.Items.Cast<ListViewItem>().Select(item => item.Text).ToArray();
        }

        static string Describe(Form form)
        {
            return form.Text + ": " + Message(form);
        }

        static IEnumerable<Control> All(Control root)
        {
            foreach (Control control in root.Controls)
            {
                yield return control;
                foreach (Control child in All(control))
                    yield return child;
            }
        }
    }
}
