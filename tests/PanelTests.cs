/*
 * Tests the centre panels' buttons and context menus: starting the game, difficulty, plugin order
 * and checks, written lists, export between profiles, cutting archive names, save files and the
 * conflict tools. Each test resets the session with the plugin and archive rows it needs, starts
 * MainForm and works through real controls. Files the launcher writes, such as Oblivion.ini,
 * plugins.txt and the Session.Started file, are read back to confirm each effect. Dialogs are
 * answered by a Session.Answer callback that tells them apart by type or title, and each test ends
 * by checking none went unanswered.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Launcher;
using Xunit;

namespace Tests
{
    public class StartGameTests
    {
        [Fact]
        public void StartWritesTheIniAndPluginsThenStartsTheGame()
        {
            // B.esp and Two.bsa are unchecked, so neither may reach plugins.txt or the archive
            // list.
            Session.Reset(false, Session.Plugins(Session.Row("Oblivion.esm"), Session.Row("A.esp"), Session.Row("B.esp", false)) +
                "<Archives><Archive Name=\"One.bsa\" Checked=\"1\" /><Archive Name=\"Two.bsa\" Checked=\"0\" /></Archives>");
            using (MainForm form = Session.Start())
            {
                int[] difficulties = { 51, 46, 100, 0 };
                // Each written value fits (difficulty − 50) / 50: 51 gives 0.020, 46 gives −4 / 50
                // = −0.080, 100 gives 1.000 and 0 gives −1.000.
                string[] written = { "0.020", "-0.080", "1.000", "-1.000" };
                for (int i = 0; i < difficulties.Length; i++)
                {
                    Functions.XMLDifficulty = difficulties[i];
                    form.MCS.startGameControl1.btnStartGame.PerformClick();
                    // Waits for the started program before the ini is read and before the next
                    // start.
                    Session.WaitForStartedPrograms();
                    Assert.Contains("fDifficulty=" + written[i], File.ReadAllLines(Session.Ini));
                }
                Assert.Contains("SArchiveList=One.bsa", File.ReadAllLines(Session.Ini));
                // The save path names the current profile, Hero.
                Assert.Contains("SLocalSavePath=\\saves\\Hero\\", File.ReadAllLines(Session.Ini));
                Assert.Equal(new[] { "Oblivion.esm", "A.esp" }, File.ReadAllLines(Session.PluginsTxt));
                // Four starts give four lines in the Session.Started file.
                Assert.Equal(4, File.ReadAllLines(Session.Started).Length);

                // A game that fails to start leaves the launcher open, even when it is set to close.
                Functions.XMLSetMainOptionsValue("CloseAtRun", true);
                // With the executable gone the start fails; the error is shown and the form must
                // stay open though CloseAtRun is set.
                File.Delete(Path.Combine(Session.Game, "Oblivion.exe"));
                string error = null;
                Session.Answer = dialog => { error = Session.Message(dialog); return Session.Press(dialog, "OK"); };
                form.MCS.startGameControl1.btnStartGame.PerformClick();
                Assert.StartsWith("Start error", error);
                Assert.False(form.IsDisposed);
            }
            Session.AssertNoUnexpectedDialogs();
        }
    }

    public class DifficultyTests
    {
        [Fact]
        public void DifficultySetInTheDialogIsStoredAndWrittenAtStart()
        {
            Session.Reset(false, Session.Plugins(Session.Row("Oblivion.esm")));
            using (MainForm form = Session.Start())
            {
                Session.Answer = dialog =>
                {
                    // 70 on the trackbar is stored as "70" and written at start as (70 − 50) / 50
                    // = 0.400.
                    Session.Find<TrackBar>(dialog, "trcbrDifficulty").Value = 70;
                    Session.Click(dialog, "btnOK");
                    return true;
                };
                Session.ClickItem(Session.MainMenu(form), "сложностьToolStripMenuItem");
                Assert.Equal("70", Functions.XMLGetProfileValue("Hero", "Difficulty"));

                form.MCS.startGameControl1.btnStartGame.PerformClick();
                Session.WaitForStartedPrograms();
                Assert.Contains("fDifficulty=0.400", File.ReadAllLines(Session.Ini));
            }
            Session.AssertNoUnexpectedDialogs();
        }
    }

    public class PluginsPanelTests
    {
        /// <summary>
        /// Selects exactly the named items and clears the rest, setting Focused the same way.
        /// </summary>
        static void Select(ListView list, params string[] names)
        {
            foreach (ListViewItem item in list.Items)
                item.Selected = item.Focused = names.Contains(item.Text);
        }

        static string Stored()
        {
            // Each stored plugin as its name plus "+" when checked or "-" when not, in stored
            // order.
            return string.Join(" ", Functions.XMLCurrentProfilePlugins.Select(plugin => plugin.FileName + (plugin.Checked ? "+" : "-")));
        }

        [Fact]
        public void ContextMenuAndButtonsStoreChecksAndOrder()
        {
            Session.Reset(true, Session.Plugins(Session.Row("Oblivion.esm"), Session.Row("A.esp"), Session.Row("B.esp", false), Session.Row("C.esp")));
            using (MainForm form = Session.Start())
            {
                ListView plugins = Session.Find<ListView>(form.MCP, "chklstbxPlugins");
                Select(plugins, "A.esp", "C.esp");
                // The first item unchecks A.esp and C.esp and the second checks B.esp, as the
                // stored string then shows.
                Session.ClickItem(plugins.ContextMenuStrip, "выделенныеToolStripMenuItem1");
                Select(plugins, "B.esp");
                Session.ClickItem(plugins.ContextMenuStrip, "выделенныеToolStripMenuItem");
                Assert.Equal("Oblivion.esm+ A.esp- B.esp+ C.esp-", Stored());

                Select(plugins, "C.esp");
                // C.esp up one gives Oblivion.esm A.esp C.esp B.esp; Oblivion.esm down one then
                // gives A.esp Oblivion.esm C.esp B.esp.
                Session.Click(form.MCP, "btnUpPlugins");
                Select(plugins, "Oblivion.esm");
                Session.Click(form.MCP, "btnDownPlugins");
                Assert.Equal("A.esp- Oblivion.esm+ C.esp- B.esp+", Stored());
                Select(plugins, "B.esp");
                // B.esp to the top and A.esp to the end; the list view must show the same order as
                // the stored rows.
                Session.ClickItem(plugins.ContextMenuStrip, "вНачалоСпискаToolStripMenuItem");
                Select(plugins, "A.esp");
                Session.ClickItem(plugins.ContextMenuStrip, "вКонецСпискаToolStripMenuItem");
                Assert.Equal("B.esp+ Oblivion.esm+ C.esp- A.esp-", Stored());
                Assert.Equal(new[] { "B.esp", "Oblivion.esm", "C.esp", "A.esp" }, Session.Texts(plugins));
            }
            Session.AssertNoUnexpectedDialogs();
        }

        [Fact]
        public void ListsAreWrittenToTextFiles()
        {
            Session.Reset(true, Session.Plugins(Session.Row("Weapons", false, "", true, "Red"), Session.Row("A.esp", true, "Weapons"),
                Session.Row("Oblivion.esm"), Session.Row("B.esp", false), Session.Row("C.esp")) +
                "<Archives><Archive Name=\"One.bsa\" Checked=\"1\" /><Archive Name=\"Two.bsa\" Checked=\"0\" /></Archives>");
            // Old text files are removed so each file checked below must come from this run.
            foreach (string list in Directory.GetFiles(Session.ExeDir, "*.txt"))
                File.Delete(list);
            using (MainForm form = Session.Start())
            {
                // Opening the file with the desktop fails on Mono, and the launcher reports it.
                Session.Answer = dialog => Session.Press(dialog, "OK");
                ContextMenuStrip plugins = Session.Find<ListView>(form.MCP, "chklstbxPlugins").ContextMenuStrip;
                ContextMenuStrip archives = Session.Find<ListView>(form.MCP, "chklstbxArchives").ContextMenuStrip;
                Session.ClickItem(plugins, "всеToolStripMenuItem");
                Session.ClickItem(plugins, "чекнутыеToolStripMenuItem");
                Session.ClickItem(archives, "всеToolStripMenuItem1");
                Session.ClickItem(archives, "чекнутыеToolStripMenuItem1");
                // The group header is left out while its member A.esp keeps its place; only
                // checked plugins reach CheckedPlugins.txt.
                Assert.Equal(new[] { "A.esp", "Oblivion.esm", "B.esp", "C.esp" }, File.ReadAllLines(Path.Combine(Session.ExeDir, "AllPlugins.txt")));
                Assert.Equal(new[] { "A.esp", "Oblivion.esm", "C.esp" }, File.ReadAllLines(Path.Combine(Session.ExeDir, "CheckedPlugins.txt")));
                Assert.Equal(new[] { "One.bsa", "Two.bsa" }, File.ReadAllLines(Path.Combine(Session.ExeDir, "AllArchives.txt")).OrderBy(name => name));
                Assert.Equal(new[] { "One.bsa" }, File.ReadAllLines(Path.Combine(Session.ExeDir, "CheckedArchives.txt")));

                // Back on the saves panel, the plugin list of Save 1 is written to a file named
                // after the save.
                Session.ClickItem(Session.MainMenu(form), "SavesToolStripMenuItem");
                Session.ClickItem(Session.Find<ListBox>(form.MCS, "lstbxPlugins").ContextMenuStrip, "вNotepadToolStripMenuItem");
                Assert.Equal(new[] { "Oblivion.esm", "B.esp" }, File.ReadAllLines(Path.Combine(Session.ExeDir, "SavePluginsList_Save 1.txt")));
            }
            Session.AssertNoUnexpectedDialogs();
        }

        [Fact]
        public void PluginsCheckedByASaveAreThoseApplied()
        {
            Session.Reset(true, Session.Plugins(Session.Row("Oblivion.esm"), Session.Row("A.esp"), Session.Row("B.esp", false), Session.Row("C.esp")));
            using (MainForm form = Session.Start())
            {
                // The SaveFiles dialog is confirmed with OK, every other dialog with Да.
                Session.Answer = dialog => Session.Press(dialog, dialog is SaveFiles ? "OK" : "Да");
                Session.Click(form.MCP, "btnCheckBySave");
                Session.Click(form.MCP, "btnAcceptNow");
                // After checking by the save and applying, plugins.txt holds just the save's
                // plugins, Oblivion.esm and B.esp.
                Assert.Equal(new[] { "Oblivion.esm", "B.esp" }, File.ReadAllLines(Session.PluginsTxt));
            }
            Session.AssertNoUnexpectedDialogs();
        }

        [Fact]
        public void CtrlUpAndCtrlDownMoveTheSelectedPlugin()
        {
            Session.Reset(true, Session.Plugins(Session.Row("Oblivion.esm"), Session.Row("A.esp"), Session.Row("B.esp"), Session.Row("C.esp")));
            using (MainForm form = Session.Start())
            {
                ListView plugins = Session.Find<ListView>(form.MCP, "chklstbxPlugins");
                plugins.Focus();
                // B.esp, third in the list, is selected and focused so the keys move it.
                plugins.Items[2].Selected = plugins.Items[2].Focused = true;
                // Real key presses, one a tick, inside a running message loop: Mono's ListView
                // handles an arrow key in the loop's pre-processing, before KeyDown.
                Queue<string> keys = new Queue<string>(new[] { "ctrl+Up", "ctrl+Up", "ctrl+Down", "ctrl+Down", "ctrl+Down" });
                List<string> orders = new List<string>();
                string stored = null;
                // Every 200 ms a tick records the shown order and sends the next key; after the
                // last key it records the final order, reads the stored rows and ends the loop
                // Application.Run started.
                Timer timer = new Timer { Interval = 200 };
                timer.Tick += delegate
                {
                    orders.Add(string.Join(" ", Session.Texts(plugins)));
                    if (keys.Count == 0)
                    {
                        stored = string.Join(" ", Functions.XMLCurrentProfilePlugins.Select(plugin => plugin.FileName));
                        timer.Dispose();
                        Application.ExitThread();
                        return;
                    }
                    // xdotool focuses the form's window and sends the key as a real key press;
                    // WaitForExit holds the tick until it is done.
                    System.Diagnostics.Process.Start("xdotool", "windowfocus --sync " + form.Handle + " key " + keys.Dequeue()).WaitForExit();
                };
                timer.Start();
                Application.Run();
                // The first entry is from before any key; two ctrl+Up move B.esp to the top, then
                // three ctrl+Down move it to the end.
                Assert.Equal(new[] { "Oblivion.esm A.esp B.esp C.esp", "Oblivion.esm B.esp A.esp C.esp", "B.esp Oblivion.esm A.esp C.esp",
                    "Oblivion.esm B.esp A.esp C.esp", "Oblivion.esm A.esp B.esp C.esp", "Oblivion.esm A.esp C.esp B.esp" }, orders);
                // The stored order matches the final shown order.
                Assert.Equal(orders.Last(), stored);
            }
            Session.AssertNoUnexpectedDialogs();
        }

        [Fact]
        public void ExportGivesAnotherProfileTheCheckedPlugins()
        {
            Session.Reset(true, Session.Plugins(Session.Row("Weapons", false, "", true, "Red"), Session.Row("A.esp", true, "Weapons"),
                Session.Row("C.esp"), Session.Row("Oblivion.esm"), Session.Row("B.esp", false)));
            using (MainForm form = Session.Start())
            {
                Session.Answer = dialog =>
                {
                    // Only the export dialog has chklstbxProfiles, so any other dialog is answered
                    // OK; setting DialogResult closes the export dialog after btnExport.
                    CheckedListBox profiles = dialog.Controls.Find("chklstbxProfiles", true).FirstOrDefault() as CheckedListBox;
                    if (profiles == null) return Session.Press(dialog, "OK");
                    profiles.SetItemChecked(profiles.Items.IndexOf("Other"), true);
                    Session.Click(dialog, "btnExport");
                    dialog.DialogResult = DialogResult.OK;
                    return true;
                };
                ListView plugins = Session.Find<ListView>(form.MCP, "chklstbxPlugins");
                Session.ClickItem(plugins.ContextMenuStrip, "экспортироватьПараметрыПлагиновВДругиеПрофилиToolStripMenuItem");
                // Switching to Other loads its plugins, which must now carry the exported checks.
                Session.Find<ComboBox>(form.MCP, "cmbbxProfiles").SelectedItem = "Other";

                // Group rows are skipped; B.esp, unchecked in Hero, stays unchecked in Other.
                Assert.Equal(new[] { "A.esp", "C.esp", "Oblivion.esm" }, Functions.XMLCurrentProfilePlugins.Where(plugin => plugin.Checked && !plugin.IsGroup).Select(plugin => plugin.FileName));
                Assert.Equal(new[] { "A.esp", "C.esp", "Oblivion.esm" }, plugins.CheckedItems.Cast<ListViewItem>().Select(item => item.Text));
            }
            Session.AssertNoUnexpectedDialogs();
        }
    }

    public class ArchivesTests
    {
        [Fact]
        public void CutNamesStayCheckedAndANewArchiveIsNot()
        {
            // Four checked archives whose names, with One.bsa, are 319 characters: all three passes run.
            string[] names = Enumerable.Range(1, 4).Select(i => "Oblivion - Archive " + i + " - " + new string('x', 50) + ".bsa").ToArray();
            // All five archives are stored checked; each long name is 77 characters, so 4 × 77 + 7
            // for One.bsa + 4 commas = 319.
            Session.Reset(true, "<Archives>" + string.Concat(names.Concat(new[] { "One.bsa" }).Select(name => "<Archive Name=\"" + name + "\" Checked=\"1\" />")) + "</Archives>");
            foreach (string name in names) File.WriteAllText(Path.Combine(Session.Data, name), "");
            using (MainForm form = Session.Start())
            {
                ListView archives = Session.Find<ListView>(form.MCP, "chklstbxArchives");
                // Only the four long names are selected.
                foreach (ListViewItem item in archives.Items) item.Selected = item.Text.StartsWith("Oblivion");

                // A backup that fails (into a folder where no file can be made) renames nothing.
                ((FolderBrowserDialog)typeof(MainControlPlugins).GetField("folderBrowserDialog1", System.Reflection.BindingFlags.NonPublic |
                    System.Reflection.BindingFlags.Instance).GetValue(form.MCP)).SelectedPath = "/proc";
                string error = null;
                // The confirmation gets Да, so the backup is tried; the folder browser and the
                // rest get OK, and the text of any dialog other than these two is kept.
                Session.Answer = dialog =>
                {
                    if (dialog.Text != "Подтвердите действие" && dialog.Text != "Browse For Folder") error = Session.Message(dialog);
                    return Session.Press(dialog, dialog.Text == "Подтвердите действие" ? "Да" : "OK");
                };
                Session.Click(form.MCP, "btnCutArchNames");
                Assert.StartsWith("BackUpArchives error", error);
                // All four files still exist under their full names.
                Assert.All(names, name => Assert.True(File.Exists(Path.Combine(Session.Data, name))));

                // The second run answers Нет to the confirmation.
                Session.Answer = dialog => Session.Press(dialog, dialog.Text == "Подтвердите действие" ? "Нет" : "OK");
                Session.Click(form.MCP, "btnCutArchNames");

                // All five archives are still checked after the cut.
                string[] kept = archives.CheckedItems.Cast<ListViewItem>().Select(item => item.Text).OrderBy(name => name).ToArray();
                Assert.Equal(5, kept.Length);
                form.MCP.startGameControl1.btnStartGame.PerformClick();
                Session.WaitForStartedPrograms();
                // Substring(13) drops "SArchiveList=", which is 13 characters; the rest must name
                // the same checked archives and stay under 255 characters.
                string list = File.ReadAllLines(Session.Ini).Single(line => line.StartsWith("SArchiveList=")).Substring(13);
                Assert.Equal(kept, list.Split(',').OrderBy(name => name));
                Assert.True(list.Length < 255);

                // A new archive found by the refresh is listed unchecked, and the other checks
                // stay as they were.
                File.WriteAllText(Path.Combine(Session.Data, "ZNew.bsa"), "");
                Session.ClickItem(archives.ContextMenuStrip, "обновитьСписокF5ToolStripMenuItem");
                Assert.False(archives.Items[Functions.ListViewIndexOf(archives, "ZNew.bsa")].Checked);
                Assert.Equal(kept, archives.CheckedItems.Cast<ListViewItem>().Select(item => item.Text).OrderBy(name => name));
            }
            Session.AssertNoUnexpectedDialogs();
        }
    }

    public class SavesPanelTests
    {
        [Fact]
        public void SavesAreAddedHiddenRenamedAndDeleted()
        {
            Session.Reset(false);
            // A save in a new folder outside the profile, to be added through the file dialog.
            string outside = Path.Combine(TestFiles.NewFolder(), "Save 2.ess");
            TestFiles.WriteSave(outside, 125, "Hero", 4, "Cell", DateTime.Now, "Oblivion.esm");
            string saves = Path.Combine(Session.Profile, "Saves", "Hero");
            using (MainForm form = Session.Start())
            {
                ListBox list = Session.Find<ListBox>(form.MCS, "lstbxSaveFiles");
                ContextMenuStrip menu = list.ContextMenuStrip;
                string newName = "";
                Session.Answer = dialog =>
                {
                    if (dialog is ReNameSaveFile)
                    {
                        Session.Find<TextBox>(dialog, "txtbxNewFileName").Text = newName;
                        Session.Click(dialog, "btnNewFileName");
                        return true;
                    }
                    // The open-file dialog is told apart by its editable file-name combo; a dialog
                    // without one is a confirmation (Да) or a notice (OK).
                    ComboBox file = dialog.Controls.OfType<ComboBox>().FirstOrDefault(box => box.DropDownStyle == ComboBoxStyle.DropDown);
                    if (file == null) return Session.Press(dialog, dialog.Text == "Подтвердите действие" ? "Да" : "OK");
                    file.Text = outside;
                    return Session.Press(dialog, "Open");
                };
                Func<string[]> files = () => Directory.GetFiles(saves).Select(Path.GetFileName).OrderBy(name => name).ToArray();

                Session.ClickItem(menu, "добавитьToolStripMenuItem");
                Assert.Equal(new[] { "Save 1.ess", "Save 2.ess" }, files());
                list.SelectedItem = "Save 2.ess";
                Session.ClickItem(menu, "скрытьToolStripMenuItem");
                // Hiding changes the extension from .ess to .noo; restoring changes it back.
                Assert.Equal(new[] { "Save 1.ess", "Save 2.noo" }, files());
                list.SelectedItem = "Save 2.noo";
                Session.ClickItem(menu, "вернутьToolStripMenuItem");
                Assert.Equal(new[] { "Save 1.ess", "Save 2.ess" }, files());

                list.SelectedItem = "Save 2.ess";
                Session.ClickItem(menu, "переименоватьToolStripMenuItem");
                // With an empty new name the rename leaves the files as they were.
                Assert.Equal(new[] { "Save 1.ess", "Save 2.ess" }, files());
                newName = "Renamed.ess";
                list.SelectedItem = "Save 2.ess";
                Session.ClickItem(menu, "переименоватьToolStripMenuItem");
                Assert.Equal(new[] { "Renamed.ess", "Save 1.ess" }, files());

                list.SelectedItem = "Renamed.ess";
                // Deleting removes the save both from the folder and from the list.
                Session.ClickItem(menu, "удалитьToolStripMenuItem");
                Assert.Equal(new[] { "Save 1.ess" }, files());
                Assert.Equal(new object[] { "Save 1.ess" }, list.Items.Cast<object>());
            }
            Session.AssertNoUnexpectedDialogs();
        }

        [Fact]
        public void ConflictItemsOpenTheDetectorsWithTheSavesPlugins()
        {
            Session.Reset(false);
            using (MainForm form = Session.Start())
            {
                ContextMenuStrip menu = Session.Find<ListBox>(form.MCS, "lstbxPlugins").ContextMenuStrip;
                Session.ClickItem(menu, "oblivionModManagerConflictReportToolStripMenuItem");
                Session.ClickItem(menu, "oblivionModManagerOldConflictDetectorToolStripMenuItem");
                // Both detector forms get full paths under DataPath for the save's plugins,
                // Oblivion.esm and B.esp.
                string[] paths = { OblivionOptions.DataPath + "Oblivion.esm", OblivionOptions.DataPath + "B.esp" };
                foreach (Type detector in new[] { typeof(OblivionModManager.ConflictReport.NewReportGenerator), typeof(ConflictDetector.SettingsForm) })
                    Assert.Equal(paths, Application.OpenForms.Cast<Form>().Single(open => open.GetType() == detector).Controls.OfType<ListBox>().Single().Items.Cast<string>());

                string manager = Path.Combine(Session.ExeDir, "OblivionModManager.exe");
                string message = null;
                Session.Answer = dialog =>
                {
                    message = Session.Message(dialog);
                    return Session.Press(dialog, "OK");
                };
                // With the manager executable moved aside the item reports it as not found;
                // finally puts the file back so later tests still find it.
                File.Move(manager, manager + ".away");
                try
                {
                    Session.ClickItem(menu, "oblivionModManagerOldConflictDetectorToolStripMenuItem");
                }
                finally
                {
                    File.Move(manager + ".away", manager);
                }
                // The message joins ExeDir and the file name with a backslash.
                Assert.StartsWith("Файл \"" + Session.ExeDir + "\\OblivionModManager.exe", message);
                Assert.Contains("не найден", message);
            }
            Session.AssertNoUnexpectedDialogs();
        }
    }
}
