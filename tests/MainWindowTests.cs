/*
 * Exercises the launcher's main window end to end: the two centre panels, the settings backup and
 * restore, undo and redo of stored settings, profiles, font and button placement, window bounds,
 * the ini editor and program shortcuts. Each test resets the session folders, starts MainForm,
 * answers the dialogs its clicks open through Session.Answer and checks both the controls and the
 * stored values or files. Several tests start the form a second time to show that a value survives
 * a restart. Private members of MainForm are reached through reflection where a test needs them,
 * and each test ends by asserting that no dialog went unanswered.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Launcher;
using Xunit;

namespace Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void StartsWithEitherCenterPanel()
        {
            // Reset(false) gives a session that opens on the saves panel (MCS) with no plugins
            // panel; Reset(true) below opens on the plugins panel instead.
            Session.Reset(false);
            using (MainForm form = Session.Start())
            {
                Assert.Null(form.MCP);
                // The combo's first entry is the item for a new profile, followed by the stored
                // profiles.
                Assert.Equal(new[] { "Новый..", "Hero", "Other" }, Session.Find<ComboBox>(form.MCS, "cmbbxProfiles").Items.Cast<string>());
                Assert.Equal(new object[] { "Save 1.ess" }, Session.Find<ListBox>(form.MCS, "lstbxSaveFiles").Items.Cast<object>());
                Assert.Equal("Hero", Session.Find<Label>(form.MCS, "lblCharacterName").Text);
            }

            Session.Reset(true);
            using (MainForm form = Session.Start())
            {
                Assert.Null(form.MCS);
                Assert.Equal(new[] { "Oblivion.esm", "A.esp", "B.esp", "C.esp" }, Session.Texts(Session.Find<ListView>(form.MCP, "chklstbxPlugins")));
                // Archives are sorted before comparing, so the test does not depend on the order
                // the list shows them in.
                Assert.Equal(new[] { "One.bsa", "Two.bsa" }, Session.Texts(Session.Find<ListView>(form.MCP, "chklstbxArchives")).OrderBy(name => name));
            }
            Session.AssertNoUnexpectedDialogs();
        }
    
        [Fact]
        public void SaveFileViewerOpens()
        {
            Session.Reset(false);
            using (MainForm form = Session.Start())
            {
                Session.ClickItem(Session.MainMenu(form), "tsmiSaveFileViewer");
                // Exactly one viewer form is open after the menu click.
                Assert.Single(Application.OpenForms.OfType<SaveFileViewer2.MainForm>());
            }
            Session.AssertNoUnexpectedDialogs();
        }

        [Fact]
        public void AfterSwitchingTheCenterPanelAProfileChoiceReachesOnlyTheNewPanel()
        {
            Session.Reset(false);
            using (MainForm form = Session.Start())
            {
                // After switching to the plugins panel the saves panel reference is null, so the
                // profile choice below can only go through MCP.
                Session.ClickItem(Session.MainMenu(form), "PluginsToolStripMenuItem");
                Assert.Null(form.MCS);
                Session.Find<ComboBox>(form.MCP, "cmbbxProfiles").SelectedItem = "Other";
                Assert.Equal("Other", Launcher.Main.Profile);
                // Other's four plugins are listed once it is chosen.
                Assert.Equal(4, Session.Find<ListView>(form.MCP, "chklstbxPlugins").Items.Count);
            }
            Session.AssertNoUnexpectedDialogs();
        }

        [Fact]
        public void LastSavedSettingsAreLoadedBack()
        {
            Session.Reset(false);
            using (MainForm form = Session.Start())
            {
                List<string> messages = new List<string>();
                // Every notice is recorded in order and closed with OK.
                Session.Answer = dialog =>
                {
                    messages.Add(Session.Message(dialog));
                    return Session.Press(dialog, "OK");
                };
                Functions.XMLDifficulty = 10;
                Directory.CreateDirectory(Path.Combine(Session.ExeDir, "Backup"));
                // A backup with a year-2000 name holds difficulty 10, so it is older than the one
                // the menu item makes next.
                File.Copy(Application.ExecutablePath + ".config", Path.Combine(Session.ExeDir, "Backup", "2000_01_01_00_00_00.config"));
                Functions.XMLDifficulty = 70;
                // Saving backs up 70; loading the last saved after the change to 90 must pick this
                // newer backup over the year-2000 one, so 70 comes back.
                Session.ClickItem(Session.MainMenu(form), "сохранитьТекущиеНастройкиToolStripMenuItem");
                Functions.XMLDifficulty = 90;
                Session.ClickItem(Session.MainMenu(form), "последниеСохраненныеToolStripMenuItem");

                Assert.Equal(70, Functions.XMLDifficulty);
                Assert.Equal(2, messages.Count);
                Assert.StartsWith("Настройки сохранены в", messages[0]);
                Assert.Equal("Настройки загружены", messages[1]);

                // A backup made in the same second as another fails, and later changes still reach
                // the live settings.
                for (int second = 0; second < 3; second++)
                    File.Copy(Application.ExecutablePath + ".config", Path.Combine(Session.ExeDir, "Backup",
                        System.DateTime.Now.AddSeconds(second).ToString("yyyy_MM_dd_HH_mm_ss") + ".config"), true);
                // Names for this second and the next two are already taken, so the save fails even
                // if the clock moves on before it runs.
                Session.ClickItem(Session.MainMenu(form), "сохранитьТекущиеНастройкиToolStripMenuItem");
                Assert.StartsWith("Backup error", messages.Last());
                Functions.XMLDifficulty = 33;
                // The change to 33 still reaches the live config file after the failed backup.
                Assert.Contains("<Difficulty>33</Difficulty>", File.ReadAllText(Application.ExecutablePath + ".config"));
            }
            Session.AssertNoUnexpectedDialogs();
        }

        [Fact]
        public void UndoAndRedoWalkTheStepsInOrder()
        {
            Session.Reset(false);
            using (MainForm form = Session.Start())
            {
                Functions.XMLDifficulty = 10;
                Functions.XMLDifficulty = 20;
                // Two changes leave fewer step files than the configured step count.
                Assert.True(Directory.GetFiles(Path.Combine(Session.ExeDir, "Steps")).Length < Launcher.Main.SaveStepsCount);

                // From the starting 50: one step back gives 10, redo 20, two undos 50, two redos
                // 10 then 20, and the last undo drop-down entry goes back to 50.
                form.tssbtnUndo.DropDownItems.Cast<ToolStripItem>().Single(item => item.Text == "1 шаг назад").PerformClick();
                Assert.Equal(10, Functions.XMLDifficulty);
                form.tssbtnRedo.PerformButtonClick();
                Assert.Equal(20, Functions.XMLDifficulty);
                form.tssbtnUndo.PerformButtonClick();
                form.tssbtnUndo.PerformButtonClick();
                Assert.Equal(50, Functions.XMLDifficulty);
                form.tssbtnRedo.PerformButtonClick();
                Assert.Equal(10, Functions.XMLDifficulty);
                form.tssbtnRedo.PerformButtonClick();
                Assert.Equal(20, Functions.XMLDifficulty);
                form.tssbtnUndo.DropDownItems[form.tssbtnUndo.DropDownItems.Count - 1].PerformClick();
                Assert.Equal(50, Functions.XMLDifficulty);

                // A change after an undo drops the undone steps.
                Functions.XMLDifficulty = 30;
                // One undo takes 30 back to 50.
                form.tssbtnUndo.PerformButtonClick();
                Assert.Equal(50, Functions.XMLDifficulty);

                // The undo step count set through the Options dialog.
                System.Action<int> keepSteps = count =>
                {
                    // Any dialog other than Options returns false.
                    Session.Answer = dialog =>
                    {
                        if (!(dialog is Options)) return false;
                        Session.Find<NumericUpDown>(dialog, "nudSaveStepsCount").Value = count;
                        Session.Click(dialog, "btnOK");
                        return true;
                    };
                    Session.ClickItem(Session.MainMenu(form), "настройкиToolStripMenuItem");
                };

                // Six steps, then fewer kept: undo still walks back in time.
                for (int i = 1; i <= 5; i++) Functions.XMLDifficulty = i;
                // Difficulty set to 1 through 5, then the kept step count cut to 3; three undos
                // give 5, 5, 4.
                keepSteps(3);
                List<int> back = new List<int>();
                for (int i = 0; i < 3; i++)
                {
                    form.tssbtnUndo.PerformButtonClick();
                    back.Add(Functions.XMLDifficulty);
                }
                // The dialog's save and the LastPlayer save of the profile list it refills are a step each.
                Assert.Equal(new[] { 5, 5, 4 }, back);

                // Twelve steps kept: the step files stay in step order past 9, and "10 шагов назад"
                // goes back ten.
                keepSteps(12);
                // Thirteen changes, 1 to 13: ten steps back from 13 gives 3, and one more undo
                // gives 2.
                for (int i = 1; i <= 13; i++) Functions.XMLDifficulty = i;
                form.tssbtnUndo.DropDownItems.Cast<ToolStripItem>().Single(item => item.Text == "10 шагов назад").PerformClick();
                Assert.Equal(3, Functions.XMLDifficulty);
                form.tssbtnUndo.PerformButtonClick();
                Assert.Equal(2, Functions.XMLDifficulty);
            }
            Session.AssertNoUnexpectedDialogs();
        }

        [Fact]
        public void ProfilesAreCreatedSwitchedAndDeleted()
        {
            Session.Reset(false);
            // A Mage save folder with one save is made before start, so the new Mage profile lists
            // it at once.
            Directory.CreateDirectory(Path.Combine(Session.Profile, "Saves", "Mage"));
            TestFiles.WriteSave(Path.Combine(Session.Profile, "Saves", "Mage", "Mage 1.ess"), 125, "Mage", 1, "Cell", System.DateTime.Now);
            using (MainForm form = Session.Start())
            {
                ComboBox profiles = Session.Find<ComboBox>(form.MCS, "cmbbxProfiles");
                List<string> messages = new List<string>();
                string name = "Hero";
                bool emptyRefused = false;
                // AddProfile is first submitted empty, which must leave it open, then with the
                // current name; every other dialog's text is recorded and answered Да for the
                // delete confirmation, OK otherwise.
                Session.Answer = dialog =>
                {
                    if (!(dialog is AddProfile))
                    {
                        messages.Add(Session.Message(dialog));
                        return Session.Press(dialog, dialog.Text == "Удаление профиля" ? "Да" : "OK");
                    }
                    Session.Click(dialog, "btnCreate");
                    emptyRefused = dialog.Visible;
                    Session.Find<TextBox>(dialog, "txtbxNewProfile").Text = name;
                    Session.Click(dialog, "btnCreate");
                    return true;
                };
                // Index 0 is the new-profile entry, so choosing it opens AddProfile; Hero already
                // exists, which gives one message and leaves Hero as the profile.
                profiles.SelectedIndex = 0;
                Assert.True(emptyRefused);
                Assert.Equal(new[] { "Профиль с введенным именем уже существует" }, messages);
                Assert.Equal("Hero", Launcher.Main.Profile);

                // A name starting with a digit is refused, and a profile stays chosen.
                name = "1Mage";
                profiles.SelectedIndex = 0;
                Assert.Equal("Нельзя начинать имя профиля с цифры", messages.Last());
                Assert.Equal("Hero", profiles.SelectedItem);

                // Mage is accepted, becomes the current profile and lists its save.
                name = "Mage";
                profiles.SelectedIndex = 0;
                Assert.Equal("Mage", Launcher.Main.Profile);
                Assert.Equal(new object[] { "Mage 1.ess" }, Session.Find<ListBox>(form.MCS, "lstbxSaveFiles").Items.Cast<object>());

                // Deleting Mage removes it from the stored profiles and from the combo and falls
                // back to Hero.
                Session.Click(form.MCS, "btnDeleteProfile");
                Assert.Equal("Удалить профиль \"Mage\" ?", messages.Last());
                Assert.Equal(new[] { "Hero", "Other" }, Functions.ProfilesFromXml());
                Assert.Equal(new[] { "Новый..", "Hero", "Other" }, profiles.Items.Cast<string>());
                Assert.Equal("Hero", Launcher.Main.Profile);
            }
            Session.AssertNoUnexpectedDialogs();
        }

        [Fact]
        public void FontAndDeleteButtonPositionAreStoredAndApplied()
        {
            Session.Reset(false);
            string family = null;
            using (MainForm form = Session.Start())
            {
                Session.Answer = dialog =>
                {
                    // The font dialog's lists of sizes, styles and fonts: another font, size 14, then OK.
                    ListBox[] lists = dialog.Controls.OfType<ListBox>().ToArray();
                    // The sizes list is the one holding "14" and the fonts list the other one
                    // without "Regular"; a family other than the current text is picked so the
                    // change shows.
                    ListBox sizes = lists.Single(list => list.Items.Contains("14"));
                    ListBox fonts = lists.Single(list => list != sizes && !list.Items.Contains("Regular"));
                    family = fonts.Items.Cast<string>().First(name => name != fonts.Text);
                    fonts.SelectedItem = family;
                    sizes.SelectedItem = "14";
                    return Session.Press(dialog, "OK");
                };
                Session.ClickItem(Session.MainMenu(form), "шрифтToolStripMenuItem");
                Assert.Equal(family, Launcher.Skin.Font.Name);
                Assert.Equal(14, Launcher.Skin.Font.Size);
                // The chosen font reaches controls on the saves panel too.
                Assert.Equal(Launcher.Skin.Font, Session.Find<ComboBox>(form.MCS, "cmbbxProfiles").Font);

                // Each item stores the DockStyle name under DeleteProfileBtnDockStyle and docks
                // the button that way at once.
                foreach (var position in new[] { new { Item = "tsmiLeft", Dock = DockStyle.Left }, new { Item = "tsmiRight", Dock = DockStyle.Right },
                    new { Item = "tsmiBottom", Dock = DockStyle.Bottom }, new { Item = "tsmiTop", Dock = DockStyle.Top } })
                {
                    Session.ClickItem(Session.MainMenu(form), position.Item);
                    Assert.Equal(position.Dock.ToString(), Functions.XMLGetMainOptionsValue("DeleteProfileBtnDockStyle"));
                    Assert.Equal(position.Dock, Session.Find<Button>(form.MCS, "btnDeleteProfile").Dock);
                }
                // Left is set last so the restart checks a value other than the loop's final Top.
                Session.ClickItem(Session.MainMenu(form), "tsmiLeft");
            }
            using (MainForm form = Session.Start())
            {
                Assert.Equal(DockStyle.Left, Session.Find<Button>(form.MCS, "btnDeleteProfile").Dock);
                Assert.Equal(family, Launcher.Skin.Font.Name);
            }
            Session.AssertNoUnexpectedDialogs();
        }

        [Fact]
        public void WindowBoundsAreRestoredAtTheNextStart()
        {
            Session.Reset(false);
            Rectangle bounds = new Rectangle(40, 50, 900, 640);
            using (MainForm form = Session.Start())
            {
                // Pump lets the move and resize be handled before Close.
                form.Bounds = bounds;
                Session.Pump();
                form.Close();
            }
            using (MainForm form = Session.Start())
                Assert.Equal(bounds, form.Bounds);
            Session.AssertNoUnexpectedDialogs();
        }

        [Fact]
        public void IniEditorSavesJustTheChangedLines()
        {
            Session.Reset(false);
            // The ini's lines before any edit, and no old backup, so the backup checked below can
            // only come from this run.
            string[] before = File.ReadAllLines(Session.Ini);
            string backup = Path.Combine(Session.ExeDir, "WorkFiles", "Oblivion.ini.bak");
            if (File.Exists(backup)) File.Delete(backup);
            using (MainForm form = Session.Start())
            {
                foreach (string answer in new[] { "Нет", "Да" })
                {
                    Session.Answer = dialog =>
                    {
                        // The save confirmation is answered Нет on the first pass, which must
                        // leave the file unchanged, and Да on the second; other dialogs get OK.
                        if (!(dialog is OblivionIni)) return Session.Press(dialog, dialog.Text == "Подтвердите действие" ? answer : "OK");
                        TreeView tree = Session.Find<TreeView>(dialog, "treeViewIni");
                        foreach (string[] change in new[] { new[] { "fDifficulty=0.0000", "0.5000" }, new[] { "SArchiveList=One.bsa, Two.bsa", "One.bsa" } })
                        {
                            // Each change selects the key's node by its "key=value" text across
                            // all sections and types the new value.
                            tree.SelectedNode = tree.Nodes.Cast<TreeNode>().SelectMany(section => section.Nodes.Cast<TreeNode>()).Single(node => node.Text == change[0]);
                            Session.Find<TextBox>(dialog, "txtbxValue").Text = change[1];
                        }
                        Session.Click(dialog, "btnSave");
                        Session.Click(dialog, "btnClose");
                        return true;
                    };
                    Session.ClickItem(Session.MainMenu(form), "редакторOblivioniniToolStripMenuItem");
                    if (answer == "Нет")
                        Assert.Equal(before, File.ReadAllLines(Session.Ini));
                }
                // Only the two edited lines differ, every other line stays as it was, and the
                // backup holds the original file.
                Assert.Equal(before.Select(line => line.Replace("0.0000", "0.5000").Replace("One.bsa, Two.bsa", "One.bsa")), File.ReadAllLines(Session.Ini));
                Assert.Equal(before, File.ReadAllLines(backup));
            }
            Session.AssertNoUnexpectedDialogs();
        }

        /// <summary>
        /// Fills the program dialog with a name and a path and confirms it; used as the
        /// Session.Answer for each add.
        /// </summary>
        static bool AddProgram(Form dialog, string name, string path)
        {
            Session.Find<TextBox>(dialog, "txtbxName").Text = name;
            Session.Find<TextBox>(dialog, "txtbxPath").Text = path;
            Session.Click(dialog, "btnOK");
            return true;
        }

        [Fact]
        public void ProgramShortcutsSurviveRestarts()
        {
            Session.Reset(false);
            using (MainForm form = Session.Start())
            {
                // Adds one file and two folders, each through its own dialog.
                Session.Answer = dialog => AddProgram(dialog, "Game", Path.Combine(Session.Game, "Oblivion.exe"));
                Session.ClickItem(Session.MainMenu(form), "добавитьToolStripMenuItem");
                Session.Answer = dialog => AddProgram(dialog, "Data", Session.Data);
                Session.ClickItem(Session.MainMenu(form), "добавитьToolStripMenuItem");
                Session.Answer = dialog => AddProgram(dialog, "Profile", Session.Profile);
                Session.ClickItem(Session.MainMenu(form), "добавитьToolStripMenuItem");
            }
            // Two restarts in a row must show the same list, so loading and storing the shortcuts
            // neither duplicates nor reorders them.
            for (int restart = 0; restart < 2; restart++)
                using (MainForm form = Session.Start())
                {
                    ToolStripMenuItem programs = (ToolStripMenuItem)Session.Item(Session.MainMenu(form).Items, "tsmiPrograms");
                    // After the first three menu items, files are listed under one header item and
                    // folders under another; Profile, added last, comes before Data.
                    Assert.Equal(new[] { "Программы/Файлы:", "Game", "Папки:", "Profile", "Data" }, programs.DropDownItems.Cast<ToolStripItem>().Skip(3).Select(item => item.Text));
                }
            Session.AssertNoUnexpectedDialogs();
        }

        /// <summary>
        /// A right click on the programs toolbar, through its own handler, gives its context menu.
        /// </summary>
        static ContextMenuStrip RightClick(MainForm form, ToolStrip toolbar, Point point)
        {
            // Calls the private mouse-click handler with a right-button event at the given point,
            // then returns the private context menu field.
            typeof(MainForm).GetMethod("toolStripPrograms_MouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { toolbar, new MouseEventArgs(MouseButtons.Right, 1, point.X, point.Y, 0) });
            return (ContextMenuStrip)typeof(MainForm).GetField("cnxmnstrpToolBar", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        [Fact]
        public void EditedToolbarButtonStartsItsProgramOnce()
        {
            Session.Reset(false);
            using (MainForm form = Session.Start())
            {
                ToolStrip toolbar = Session.Find<ToolStrip>(form, "toolStripPrograms");
                Session.Answer = dialog => AddProgram(dialog, "Game", Path.Combine(Session.Game, "Oblivion.exe"));
                // A right click at the toolbar's origin, before any button exists, gives the add
                // item; Pump lets the new button appear before it is read.
                Session.ClickItem(RightClick(form, toolbar, Point.Empty), "добавитьToolStripMenuItem1");
                Session.Pump();
                ToolStripItem button = toolbar.Items[0];
                Session.Answer = dialog => AddProgram(dialog, "Game 2", Path.Combine(Session.Game, "Oblivion.exe"));
                // A right click inside the button's bounds offers the edit item, which changes its
                // name to Game 2.
                RightClick(form, toolbar, new Point(button.Bounds.X + 2, button.Bounds.Y + 2)).Items.Cast<ToolStripItem>()
                    .Single(item => item.Text == "Редактировать").PerformClick();

                button.PerformClick();
                Session.WaitForStartedPrograms();
                Assert.StartsWith("Game 2", button.ToolTipText);
                // The Session.Started file holds exactly one line after one click on the edited
                // button.
                Assert.Single(File.ReadAllLines(Session.Started));
            }
            Session.AssertNoUnexpectedDialogs();
        }
    }
}
