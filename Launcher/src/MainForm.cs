/*
 * Code-behind for the main window. It builds the form, puts one center control (plugins or saves)
 * into pnlMain, and wires the menus and the two toolbars. Most state is saved through Functions:
 * the center choice, the dock of the delete-profile button, the font, the skin, the window state
 * on closing, the user toolbar of program buttons, and the program and folder links under the
 * Programs menu. SetCenterPanel creates one of MCP or MCS and clears the other, and the leftpanel
 * and CenterPanel properties and the dock setter forward to whichever one exists. Settings
 * snapshots in the Backup folder are listed by name in the Load drop-down and applied through
 * Functions.LoadStep.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;

using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Diagnostics;
using System.Windows.Forms;
using Launcher.Properties;
using OblivionModManager;

namespace Launcher
{
    /// <summary>
    /// Главное окно
    /// </summary>
    public partial class MainForm : BaseForm
    {
        /// <summary>
        /// Plugins center control. It is non-null only while SetCenterPanel has put plugins in the
        /// center, and it is disposed and cleared when saves are chosen instead.
        /// </summary>
        public MainControlPlugins MCP;
        /// <summary>
        /// Saves center control. It mirrors MCP: it is non-null only while saves are shown in the
        /// center.
        /// </summary>
        public MainControlSaves MCS;

        /// <summary>
        /// установлены ли параметры программы ?
        /// </summary>
        private bool bOptionsCorrect = true;

        /// <summary>
        /// The order of these steps matters. Group font and formats go into Main before any control
        /// exists. The center control must be created by SetCenterPanel before leftpanel.Width is
        /// set, because with neither MCP nor MCS present leftpanel returns null and the assignment
        /// throws out of the constructor. The delete-button dock is applied last so that it reaches
        /// the control just created.
        /// </summary>
        public MainForm()
        {
            #region Загрузка формата отображения групп в плагинах
            LoadPluginsTextFormat();
            #endregion

            InitializeComponent();

            // Appends the version to the Designer caption, for example "Oblivion launcher 1.0".
            Text = Text + " " + About.Version;

            // Skin.Font must hold the stored font before SetSkin styles the BFMainPanel tree.
            Skin.Font = Functions.XMLMainFont;

            Functions.SetSkin(BFMainPanel);

            MainMenu.Font = Skin.Font;

            // Registered before the center control and the program lists are built. Later handlers
            // such as itemDelete_Click use Main.MainForm as the owner of their message boxes.
            Main.MainForm = this;

            // The stored flag chooses the content: true builds the plugins control, false builds
            // the saves control.
            SetCenterPanel(Functions.XMLFilesSettingsInCenter);

            LoadPrograms();
            LoadToolsPrograms();

            FillLoadSettingsList();

            // Only the left panel width is taken from the stored state here. It goes to whichever
            // center control SetCenterPanel created above.
            Functions.WindowStateStruct mws = Functions.XmlMainFormState;
            leftpanel.Width = mws.LeftPanelWidth;

            // The result is cached so that MainForm_Shown can react once the window is visible,
            // instead of showing dialogs during construction.
            bOptionsCorrect = Functions.IsOptionsCorrect();

            SetDeleteProfileBtnDock();
        }
        #region Список сохраненных настроек
        /// <summary>
        /// Rebuilds the Load button drop-down from scratch. Clearing it first lets the method run
        /// again after each save without duplicating items. With no profile the drop-down stays
        /// empty. Otherwise the first entry is "Выбрать..", which opens a file dialog, followed by
        /// up to six .config files from the Backup folder next to the executable, taken from the
        /// end of the name-sorted list.
        /// </summary>
        private void FillLoadSettingsList()
        {
            try
            {
                tsbtnLoad.DropDownItems.Clear();

                // An empty profile returns before even the "Выбрать.." entry is added, so the
                // split button then has no drop-down items.
                if (Main.Profile.Equals(""))
                    return;

                string[] FilesList;
                // This folder is built from the executable path, and the other load handlers use
                // Application.StartupPath. Both name the executable's directory.
                string BackupPath = Path.GetDirectoryName(Application.ExecutablePath) + @"\" + @"Backup\";
                ToolStripMenuItem ti;

                ti = new ToolStripMenuItem("Выбрать..");
                ti.Click += new EventHandler(tsmi_Click);
                tsbtnLoad.DropDownItems.Add(ti);

                if (!Directory.Exists(BackupPath))
                    return;
                // When nothing matches, the array is empty, so the loop bound Math.Min(6, 0) is 0
                // and nothing is added.
                FilesList = Directory.GetFiles(BackupPath, "*.config");
                if (FilesList == null) return;
                Array.Sort(FilesList);

                int j = 0;
                // Walks back from the end of the array, i.e. takes the newest entries by name
                // first. For example, with 10 files it adds indices 9 down to 4.
                // With 3 files it adds indices 2, 1 and 0. The count j stops the loop, not i.
                for (int i = FilesList.Length - 1; j < Math.Min(6, FilesList.Length); i--)
                {
                    // The item shows only the file name. The full path goes into Tag for
                    // tsmiLoad_Click.
                    ti = new ToolStripMenuItem(Path.GetFileName(FilesList[i]));
                    ti.Tag = FilesList[i];
                    ti.Click += new EventHandler(tsmiLoad_Click);
                    tsbtnLoad.DropDownItems.Add(ti);
                    j++;
                }
            }
            catch (Exception ex2)
            {
                // A failure partway leaves whatever items were already added and only writes to
                // the log.
                Log.Write(ex2);
            }
        }

        /// <summary>
        /// Handler for the "Выбрать.." entry created in FillLoadSettingsList. It opens the same
        /// file picker as the menu.
        /// </summary>
        private void tsmi_Click(object sender, EventArgs e)
        {
            LoadSettingsShow();
        }
        #endregion

        private void tsmiLoad_Click(object sender, EventArgs e)
        {
            // Tag holds the full backup path stored when the item was created.
            Functions.LoadStep(((ToolStripMenuItem)sender).Tag.ToString());
        }
        /// <summary>
        ///  Загрузка формата отображения строк плагинов
        /// </summary>
        private void LoadPluginsTextFormat()
        {
            // An empty stored value leaves Main's current format unchanged. Any exception is
            // logged, and the remaining values are skipped.
            try
            {
                Main.GroupFont = Functions.XMLGroupFont;
                string Format = Functions.XMLGetMainOptionsValue("GroupFormat");
                if (!Format.Equals(""))
                    Main.GroupFormat = Format;

                Format = Functions.XMLGetMainOptionsValue("PluginInGroupFormat");
                if (!Format.Equals(""))
                    Main.PluginInGroupFormat = Format;
            }
            catch (Exception e)
            {
                Log.Write(e);
            }
        }

        /// <summary>
        /// левая панель
        /// </summary>
        private Panel leftpanel
        {
            // MCP is checked first. With neither control present the getter returns null, so a
            // caller that reads Width gets a NullReferenceException.
            get
            {
                if (MCP != null)
                    return MCP.leftpanel_;
                else if (MCS != null)
                    return MCS.leftpanel_;
                return null;
            }
            // Unlike the getter, this writes to both controls when both exist.
            set
            {
                if (MCP != null)
                    MCP.leftpanel_ = value;
                if (MCS != null)
                    MCS.leftpanel_ = value;
            }
        }

        /// <summary>
        /// Works the same way as leftpanel: the plugins control takes priority, and null means no
        /// center control exists.
        /// </summary>
        private Panel CenterPanel
        {
            get
            {
                if (MCP != null)
                    return MCP.CenterPanel;
                else if (MCS != null)
                    return MCS.CenterPanel;
                return null;
            }
            set
            {
                if (MCP != null)
                    MCP.CenterPanel = value;
                if (MCS != null)
                    MCS.CenterPanel = value;
            }
        }
        /// <summary>
        /// Меню Вид
        /// </summary>
        public ToolStripMenuItem MenuView
        {
            // Public, so code outside the form can reach the View menu.
            get { return tsmiView; }
        }

        #region Изображение старта

        private void AcceptStartButton()
        {
        }
        #endregion

        /// <summary>
        /// Определяет где разместить кноку удаления профиля
        /// </summary>
        private void SetDeleteProfileBtnDock()
        {
            // The stored value is lowercased, so the capitalized names written by
            // SetDeleteProfileButtonDockStyle, such as "Bottom", match the lowercase cases. An
            // empty or unknown value matches no case, leaves every menu mark unchecked and keeps
            // the control's default dock.
            try
            {
                string DS = Functions.XMLGetMainOptionsValue("DeleteProfileBtnDockStyle").ToLower();
                switch (DS)
                {
                    case "bottom":
                        // Going through the setter writes the same value back to the options and
                        // also checks the matching View menu item.
                        SetDeleteProfileButtonDockStyle(DockStyle.Bottom);
                        break;
                    case "left":
                        SetDeleteProfileButtonDockStyle(DockStyle.Left);
                        break;
                    case "right":
                        SetDeleteProfileButtonDockStyle(DockStyle.Right);
                        break;
                    case "top":
                        SetDeleteProfileButtonDockStyle(DockStyle.Top);
                        break;
                }
            }
            catch (Exception ex)
            {
                Log.Write("SetDeleteProfileBtnDock error: " + ex.Message);
            }
        }

        /// <summary>
        /// Runs only when the constructor found invalid launch options. Shown fires once per form,
        /// so this check happens once.
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            #region Проверка корректности настроек запуска игры
            if (!bOptionsCorrect)
            {
                // A new Options form saves its values before the recheck. If that save already
                // makes the options valid, no error and no dialog appear.
                Options MainOpt = new Options();
                MainOpt.SaveOptions();
                if (!Functions.IsOptionsCorrect())
                {
                    MessageBox.Show(this, Functions.ErrorString);

                    MainOpt.ShowDialog();
                    // Set after the dialog closes, whatever the user did in it.
                    bOptionsCorrect = true;
                }
            }
            #endregion
        }

        /// <summary>
        /// The state is saved on every FormClosing event, including the close done by Skins before
        /// a restart.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveWindowState();
        }
        /// <summary>
        /// Сохраняет состояние окна формы
        /// </summary>
        private void SaveWindowState()
        {
            // Every field is filled before the single write to Functions.XmlMainFormState. If
            // leftpanel or CenterPanel is null, the exception is logged and nothing is stored.
            // Height and Width are the outer window size, not the client size.
            try
            {
                // A struct local declared without new must have every field assigned before it is
                // used as a whole. A field added to WindowStateStruct must be set here, or the
                // assignment below will not compile.
                Functions.WindowStateStruct mws;

                mws.Top = this.Top;
                mws.Left = this.Left;
                mws.Height = this.Height;
                mws.Width = this.Width;
                mws.LeftPanelWidth = leftpanel.Width;
                mws.CenterPanelWidth = CenterPanel.Width;

                Functions.XmlMainFormState = mws;
            }
            catch (Exception e)
            {
                Log.Write("SaveWindowState error: " + e.Message);
            }
        }

        #region Меню Главное Menu
        private void настройкиToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Settings();
        }
        /// <summary>
        /// Настройки
        /// </summary>
        private void Settings()
        {
            // The profile lists in the center control are refreshed only when the dialog reports
            // that it saved. Closing without saving changes nothing here.
            try
            {
                Options MainOpt = new Options();
                MainOpt.ShowDialog();

                if (!MainOpt.IsSaved) return;

                if (MCP != null)
                    MCP.FillProfileList();
                if (MCS != null)
                    MCS.FillProfileList();
            }
            catch (Exception ex)
            {
                Log.Write(ex);
            }
        }

        private void списокИзмененийToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            // The file is looked up next to the executable and opened with its associated program
            // by Process.Start. A missing file only shows a message.
            string ChangesFile = Path.GetDirectoryName(Application.ExecutablePath) + @"\" + @"Changes.txt";
            if (!File.Exists(ChangesFile))
            {
                MessageBox.Show(this, "Файл изменений \"" + ChangesFile + "\" не найден");
                return;
            }
            Process.Start(ChangesFile);
        }

        /// <summary>
        /// The Designer wires the ini editor menu item to this handler. It opens that editor
        /// modally.
        /// </summary>
        private void разноеToolStripMenuItem_Click(object sender, EventArgs e)
        {

            OblivionIni IniEditor = new OblivionIni();
            IniEditor.ShowDialog();
        }

        private void оПрограммеToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Owner must be set so that CenterParent centers the dialog over this window.
            AboutProgram apw = new AboutProgram();
            apw.Owner = this;
            apw.StartPosition = FormStartPosition.CenterParent;
            apw.ShowDialog();
        }

        private void посмотретьPlugintxtToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The path comes from the shared options class. The file is opened with its associated
            // program, and a missing file only shows a message.
            string PluginsFile = OblivionOptions.PluginsFilePath;
            if (!File.Exists(PluginsFile))
            {
                MessageBox.Show(this, "Файл плагинов \"" + PluginsFile + "\" не найден");
                return;
            }
            Process.Start(PluginsFile);
        }

        private void помощьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The help file is looked up next to the executable and opened with its associated
            // viewer.
            string HelpFile = Path.GetDirectoryName(Application.ExecutablePath) + @"\" + @"OblivionLauncher.chm";
            if (!File.Exists(HelpFile))
            {
                MessageBox.Show(this, "Файл изменений \"" + HelpFile + "\" не найден");
                return;
            }
            Process.Start(HelpFile);
        }

        private void сложностьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Difficulty settings belong to a profile, so the dialog is refused while Main.Profile
            // is empty.
            if (Main.Profile == "")
            {
                MessageBox.Show("Необходимо выбрать профиль!");
                return;
            }
            Difficulty dy = new Difficulty();
            dy.ShowDialog();
        }

        /// <summary>
        /// SaveFileViewer
        /// </summary>
        private void saveFileViewerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The viewer executable must sit next to the launcher. The viewer type is used only
            // inside ShowSaveFileViewer, so the message branch here runs without loading that
            // type.
            string SFV_File = Path.GetDirectoryName(Application.ExecutablePath) + @"\" + @"SaveFileViewer2.exe";
            if (!File.Exists(SFV_File))
                MessageBox.Show(this, "Файл \"" + SFV_File + Environment.NewLine + "\" не найден!" + Environment.NewLine +
                    "Возможно он был удален." + Environment.NewLine +
                    "Если вам необходима эта функциональность, скачайте файл по ссылке:" + Environment.NewLine +
                    @"http://www.launcher-site.example\SaveFileViewer2.exe" + Environment.NewLine +
                    "Скачанный файл поместите в папку лаунчера и перезапустите программу");
            else
                ShowSaveFileViewer();
        }

        /// <summary>
        /// SaveFileViewer
        /// </summary>
        private void ShowSaveFileViewer()
        {
            // The viewer window is modeless and runs inside this process. Each click opens another
            // window.
            SaveFileViewer2.MainForm Frm = new SaveFileViewer2.MainForm();
            Frm.Show();
        }

        private void открытьПапкуСЗаписямиToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {

                // The path is plain concatenation: saves path, then profile, then a backslash. No
                // separator is added between the first two. With an empty profile it points at the
                // saves path plus a backslash.
                string FullPath = OblivionOptions.SavesPath + Main.Profile + "\\";
                if (!Directory.Exists(FullPath))
                {
                    MessageBox.Show("Папка не найдена");
                    return;
                }

                // Passing a directory to Process.Start opens it in the shell.
                Process.Start(FullPath);
            }
            catch (Exception ex)
            {
                Log.Write("OpenSaveDir error: " + ex.ToString());
            }
        }

        private void скиныToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Skins();
        }
        /// <summary>
        /// The chosen skin name is stored only when the dialog returns OK. On restart a new
        /// instance is started before Close, so both run briefly. The closing instance still saves
        /// its window state through FormClosing.
        /// </summary>
        private void Skins()
        {
            try
            {
                SkinForm SF = new SkinForm();

                if (SF.ShowDialog() != DialogResult.OK) return;
                Functions.XMLSetMainOptionsValue("Skin", SF.Skin);
                if (MessageBox.Show(this, "Настройки скрина полностью вступят в силу только после перезапуска программы. Перезапустить программу?",
                    "Применение скина", MessageBoxButtons.YesNo) != DialogResult.Yes)
                    return;
                Process.Start(Application.ExecutablePath);
                Close();
            }
            catch (Exception exc)
            {
                Log.Write(exc);
            }
        }
        #endregion

        #region Центральная панель

        private void сейвыToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // CheckOnClick has already toggled Checked before Click fires. If Saves was unchecked,
            // it is now checked, and !true passes false, which builds the saves control. Clicking
            // an already checked Saves unchecks it and passes true, which switches to plugins.
            SetCenterPanel(!((ToolStripMenuItem)sender).Checked);
        }

        /// <summary>
        /// True puts the plugins control in the center, and false puts the saves control. The two
        /// View marks are set as opposites. The other control is disposed, and a new control is
        /// always created, even for the mode already shown. The Profile menu then offers a dialog
        /// for the content that is not in the center.
        /// </summary>
        private void SetCenterPanel(bool IsFiles)
        {
            try
            {
                // The choice is stored before any control is built, so it is kept even if the
                // construction below throws.
                Functions.XMLFilesSettingsInCenter = IsFiles;
                SavesToolStripMenuItem.Checked = !IsFiles;
                PluginsToolStripMenuItem.Checked = IsFiles;

                if (IsFiles)
                {
                    if (MCS != null)
                        MCS.Dispose();
                    MCS = null;
                    MCP = new MainControlPlugins(true);
                    // Parenting the control to pnlMain with Fill makes it occupy the area below
                    // the two toolbars.
                    MCP.Parent = pnlMain;
                    MCP.Dock = DockStyle.Fill;
                    tsmiSaves.Visible = true;
                    tsmiPlugins.Visible = false;
                    tsmiPluginsGroups.Visible = true;
                }
                else
                {
                    if (MCP != null)
                        MCP.Dispose();
                    MCP = null;
                    MCS = new MainControlSaves(true);
                    MCS.Parent = pnlMain;
                    MCS.Dock = DockStyle.Fill;
                    tsmiSaves.Visible = false;
                    tsmiPlugins.Visible = true;
                    tsmiPluginsGroups.Visible = false;
                }
                AcceptStartButton();
            }
            catch (Exception e)
            {
                Log.Write("SetCenterPanel error: " + e.Message);
            }
        }
        private void PluginsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Checked has already been toggled by CheckOnClick, so a newly checked Plugins item
            // passes true and builds the plugins control.
            SetCenterPanel(((ToolStripMenuItem)sender).Checked);
        }

        private void tsmiSaves_Click(object sender, EventArgs e)
        {
            // The saves dialog needs a selected profile.
            if (Main.Profile == "")
            {
                MessageBox.Show("Необходимо выбрать профиль!");
                return;
            }
            SaveFiles sf = new SaveFiles();
            sf.ShowDialog();
        }

        private void tsmiPlugins_Click(object sender, EventArgs e)
        {
            // The plugins dialog needs a selected profile.
            if (Main.Profile == "")
            {
                MessageBox.Show("Необходимо выбрать профиль!");
                return;
            }

            Plugins pl = new Plugins();
            pl.ShowDialog();
        }

        #endregion

        #region Где разместить кнопку удаления профиля

        private void UnCheckAllDeleteProfileDockItems()
        {
            tsmiBottom.Checked = false;
            tsmiLeft.Checked = false;
            tsmiRight.Checked = false;
            tsmiTop.Checked = false;
        }
        private void SetDeleteProfileButtonDockStyle(DockStyle DS)
        {
            // Clearing all four marks first leaves at most one checked. Fill or None match no
            // case, so nothing is stored and every mark stays clear.
            UnCheckAllDeleteProfileDockItems();

            switch (DS)
            {
                case DockStyle.Bottom:
                    // Stored capitalized. SetDeleteProfileBtnDock lowercases the value when it
                    // reads it back.
                    Functions.XMLSetMainOptionsValue("DeleteProfileBtnDockStyle", "Bottom");
                    tsmiBottom.Checked = true;
                    break;
                case DockStyle.Left:
                    Functions.XMLSetMainOptionsValue("DeleteProfileBtnDockStyle", "Left");
                    tsmiLeft.Checked = true;
                    break;
                case DockStyle.Right:
                    Functions.XMLSetMainOptionsValue("DeleteProfileBtnDockStyle", "Right");
                    tsmiRight.Checked = true;
                    break;
                case DockStyle.Top:
                    Functions.XMLSetMainOptionsValue("DeleteProfileBtnDockStyle", "Top");
                    tsmiTop.Checked = true;
                    break;
            }
            // Forwarded to whichever center control exists at this moment.
            if (MCP != null)
                MCP.DeleteProfileDockStyle = DS;
            if (MCS != null)
                MCS.DeleteProfileDockStyle = DS;
        }

        private void слеваToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetDeleteProfileButtonDockStyle(DockStyle.Left);
        }

        private void справаToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetDeleteProfileButtonDockStyle(DockStyle.Right);
        }

        private void снизуToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetDeleteProfileButtonDockStyle(DockStyle.Bottom);
        }

        private void сверхуToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetDeleteProfileButtonDockStyle(DockStyle.Top);
        }
        #endregion

        #region шрифт
        private void шрифтToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetFont();
        }

        private void SetFont()
        {
            try
            {
                // The dialog opens with the current skin font selected.
                fontDialog1.Font = Skin.Font;
                if (fontDialog1.ShowDialog() != DialogResult.OK) return;

                // On OK the font becomes the skin font, is stored, and is applied again through
                // the BFMainPanel control tree.
                Skin.Font = fontDialog1.Font;
                Functions.XMLMainFont = Skin.Font;
                Functions.SetFont(BFMainPanel);
            }
            catch (Exception exc)
            {
                Log.Write(exc);
            }
        }
        #endregion


        private void сохранитьТекущиеНастройкиToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Writes a new snapshot, then rebuilds the drop-down so that it appears in the recent
            // list.
            Functions.BackupSteps();
            FillLoadSettingsList();
        }

        private void последниеСохраненныеToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Takes the last file by name, i.e. the newest snapshot. A missing folder or no files
            // does nothing.
            string BackupPath = Application.StartupPath + @"\Backup\";
            if (!Directory.Exists(BackupPath))
                return;
            string[] FilesList = Directory.GetFiles(BackupPath, "*.config");
            Array.Sort(FilesList);
            if (FilesList.Length == 0)
                return;

            Functions.LoadStep(FilesList[FilesList.Length - 1]);
        }
        private void выбратьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LoadSettingsShow();
        }
        #region LoadSettings

        private void LoadSettingsShow()
        {
            try
            {
                // The file name is preset to the executable path, so the dialog opens in the
                // launcher folder.
                OpenFileDialog LoadFD = new OpenFileDialog();

                LoadFD.FileName = Application.ExecutablePath;
                LoadFD.Filter = "Файл настроек(*.config) |*.config";
                LoadFD.Title = "Выберите файл настроек";
                LoadFD.Multiselect = false;

                if (LoadFD.ShowDialog() == DialogResult.OK)
                {
                    // The filter only steers the dialog, and a typed name can still have any
                    // extension. Here the file must exist and its extension must be .config in any
                    // case, so "snap.CONFIG" is accepted.
                    if (!File.Exists(LoadFD.FileName) ||
                        !Path.GetExtension(LoadFD.FileName).ToLower().Equals(".config"))
                    {
                        MessageBox.Show("Файл не существует или имеет неверное расширение");
                        return;
                    }

                    Functions.LoadStep(LoadFD.FileName);
                }
            }
            catch (Exception e)
            {
                Log.Write(e);
            }
        }
        #endregion

        private void MainForm_StyleChanged(object sender, EventArgs e)
        {
        }

        private void группыToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The groups dialog is modal.
            GroupsForm GF = new GroupsForm(true);
            GF.ShowDialog();

            // Assigning the profile to itself has an effect only through the setter of
            // Main.Profile, which runs again once the groups dialog closes.
            Main.Profile = Main.Profile;
        }

        private void MainForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so the form sees keys before the focused control does. The lookup
            // matches the key against hotkeys registered for this form's Name and returns -1 for
            // no match.
            int i = HotKeysClass.IndexOf(e, this.Name);
            if (i == -1)
                return;
            HotKeysClass.HotKeyStruct hk = HotKeysClass.HotKeys[i];

            // Names are compared in lowercase, so "RedoStep" and "redostep" both match. Other
            // hotkey names are ignored, and e.Handled stays false, so the key still reaches the
            // control.
            switch (hk.Name.ToLower())
            {
                case "redostep":
                    Functions.RedoStep();
                    break;
                case "undostep":
                    Functions.UndoStep();
                    break;
            }
        }

        private void MainForm_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        private void проверитьНаНаличиеНовойВерсииToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // This handler belongs to a menu item the Designer hides. It fetches a page and
                // writes the status and body only to the console. Nothing is shown to the user,
                // and failures are only logged.
                WebRequest request = WebRequest.Create("http://www.launcher-site.example/index.html");
                request.Credentials = CredentialCache.DefaultCredentials;
                // The response and its reader are closed also when reading fails.
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    Console.WriteLine(response.StatusDescription);
                    Stream data = response.GetResponseStream();
                    using (StreamReader reader = new StreamReader(data))
                    {
                        string responseFromServer = reader.ReadToEnd();
                        Console.WriteLine(responseFromServer);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Write("CheckNewVersion error: " + ex.Message);
            }
        }
        #region ToolStripPrograms

        /// <summary>
        /// Calls a non-public static overload of Icon.ExtractAssociatedIcon that takes an index,
        /// found by reflection. Any failure, such as a missing member or an unreadable file, is
        /// swallowed and returns null, so callers must check for null.
        /// </summary>
        public static Icon ExtractAssociatedIcon(string filePath, int index)
        {
            Type iconType = typeof(Icon);
            Icon ResIcon = null;
            try
            {
                ResIcon = (Icon)iconType.InvokeMember("ExtractAssociatedIcon", BindingFlags.InvokeMethod | BindingFlags.NonPublic | BindingFlags.Static, null, null, new object[] { filePath, index });
            }
            catch (Exception)
            {
            }
            return ResIcon;
        }

        /// <summary>
        /// The toolbar item under the last right-click, set in toolStripPrograms_MouseClick. It is
        /// null on empty space. The Edit and Delete handlers act on it and clear it afterwards.
        /// </summary>
        private ToolStripItem CurrentToolStripItem;
        /// <summary>
        /// The program link whose submenu was opened last, set by newItem_DropDownOpened. The
        /// Change and Delete subitems act on it. They can only be reached after their parent's
        /// drop-down opens, so it points at the right link.
        /// </summary>
        private ToolStripMenuItem CurrentToolStripMenuItem;

        /// <summary>
        /// Создает кнопку добавления программы или папки
        /// </summary>
        private void AddProgramWnd(Functions.ProgramStruct Program, bool IsCreating, bool IsPanel)
        {
            try
            {
                // The dialog is prefilled with Program, so an edit shows the current values.
                // Cancel returns without any change.
                AddProgram adp = new AddProgram();
                if (!IsCreating)
                    adp.Text = "Изменение параметров запуска программы \"" + Program.Name + "\"";
                adp.Program = Program;
                if (adp.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                Program = adp.Program;

                // An empty path is only written to the log. The user sees no message.
                if (Program.Path == "")
                {
                    Log.Write("Необходимо указать путь к программе(файлу)!");
                    return;
                }


                // The name falls back to the file name without extension, so a path ending in
                // "tool.exe" gives "tool". A path ending in a backslash gives an empty name and
                // then falls back to the whole path.
                if (Program.Name == "")
                {
                    Program.Name = Path.GetFileNameWithoutExtension(Program.Path);
                }
                if (Program.Name == "")
                {
                    Program.Name = Program.Path;
                }
                if (Program.Name == "")
                {
                    Log.Write("Не удалось создать имя программы(файла или папки) из пути. Повторите добавление и введите имя.");
                    return;
                }
                // Every item made here is a button. Separators come only from the add-separator
                // menu item.
                Program.tsiType = typeof(ToolStripButton);
                // IsPanel decides the target: false goes to the Programs menu, true goes to the
                // user toolbar.
                if (!IsPanel)
                {
                    AddProgramTSMI(Program, IsCreating);
                    return;
                }
                AddToolBarButton(Program, IsCreating);
            }
            catch (Exception exception)
            {
                Log.Write("AddProgram error: " + exception.ToString());
            }
        }

        private void добавитьToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            AddProgramWnd(new Functions.ProgramStruct(), true, true);
        }

        /// <summary>
        /// False while LoadToolsPrograms rebuilds the toolbar. Each Add raises ItemAdded, which
        /// would otherwise store a partial list after every item.
        /// </summary>
        private bool m_IsCanSaveToolStripPrograms = true;
        /// <summary>
        /// The flag is restored on every path: after a normal load, after a null list, and in the
        /// catch.
        /// </summary>
        public void LoadToolsPrograms()
        {
            try
            {
                m_IsCanSaveToolStripPrograms = false;
                toolStripPrograms.Items.Clear();

                Functions.ProgramStruct[] ST = Functions.XMLToolStripPrograms;
                if (ST == null)
                {
                    m_IsCanSaveToolStripPrograms = true;
                    return;
                }
                for (int i = 0; i < ST.Length; i++)
                    AddToolBarButton(ST[i], true);
                m_IsCanSaveToolStripPrograms = true;
            }
            catch (Exception exception)
            {
                Log.Write("LoadToolsPrograms error: " + exception.Message);
                m_IsCanSaveToolStripPrograms = true;
            }
        }

        private void SaveToolStripPrograms()
        {
            try
            {
                if (!m_IsCanSaveToolStripPrograms)
                    return;

                // Items are stored in toolbar order. The Tag of each item, separators included,
                // must hold a ProgramStruct, or the cast throws and the save is only logged.
                Functions.ProgramStruct[] ST = new Functions.ProgramStruct[toolStripPrograms.Items.Count];
                for (int i = 0; i < toolStripPrograms.Items.Count; i++)
                {
                    ST[i] = (Functions.ProgramStruct)(toolStripPrograms.Items[i].Tag);
                }
                Functions.XMLToolStripPrograms = ST;
            }
            catch (Exception e)
            {
                Log.Write(e);
            }
        }


        /// <summary>
        /// With IsCreate false, the right-clicked button in CurrentToolStripItem is updated in
        /// place and not added again. Separators are always new items. A file gets its associated
        /// icon and a folder gets the folder image. A path that does not exist sets no image, so an
        /// edited button keeps its old one.
        /// </summary>
        private void AddToolBarButton(Functions.ProgramStruct Program, bool IsCreate)
        {
            try
            {
                if (Program.tsiType == typeof(ToolStripSeparator))
                {
                    ToolStripSeparator separator = new ToolStripSeparator();
                    separator.Tag = Program;
                    toolStripPrograms.Items.Add(separator);
                    return;
                }


                string Path = Program.Path;

                ToolStripButton btn = null;
                if (IsCreate)
                {
                    btn = new ToolStripButton();
                }
                else
                {
                    btn = (ToolStripButton)CurrentToolStripItem;
                }
                btn.ToolTipText = Program.Name + Environment.NewLine + Path;
                if (System.IO.File.Exists(Path) || System.IO.Directory.Exists(Path))
                {
                    if (System.IO.File.Exists(Path))
                    {
                        Icon icon = ExtractAssociatedIcon(Path, 0);
                        if (icon != null)
                        {
                            // Passing the icon through a fresh ImageList turns it into an Image at
                            // that list's default image size.
                            ImageList icons = new ImageList();
                            icons.Images.Add(icon);
                            btn.Image = icons.Images[0];
                        }
                    }
                    else
                    {
                        btn.Image = imglstMain.Images[0];
                    }
                }
                btn.Tag = Program;
                if (IsCreate)
                {
                    // The click handler is attached once, when the button is made. Adding fires
                    // ItemAdded, which saves the toolbar. An edited item is not re-added.
                    btn.Click += new EventHandler(btn_Click);
                    toolStripPrograms.Items.Add(btn);
                }
            }
            catch (Exception e)
            {
                Log.Write("AddToolBarButton error: " + e.Message);
            }
        }

        private void btn_Click(object sender, EventArgs e)
        {
            try
            {
                // The ProgramStruct in Tag supplies the path and arguments. A folder path opens in
                // the shell.
                Functions.ProgramStruct Program = (Functions.ProgramStruct)(((System.Windows.Forms.ToolStripItem)sender).Tag);
                string Path = Program.Path;
                if (!File.Exists(Path) && !Directory.Exists(Path))
                {
                    MessageBox.Show("Путь к файлу не найден: \"" + Path + "\"");
                    return;
                }
                Process.Start(Path, Program.Arguments);
            }
            catch (Exception ex)
            {
                Log.Write("btn_Click error: " + ex.Message);
            }
        }


        private void toolStripPrograms_ItemAdded(object sender, ToolStripItemEventArgs e)
        {
            // Every add, including those done while loading, tries to save the whole toolbar. The
            // loading flag blocks the saves during a rebuild.
            SaveToolStripPrograms();
        }

        private void toolStripPrograms_ItemRemoved(object sender, ToolStripItemEventArgs e)
        {
            // Removing an item, for example through Delete, saves the shortened list right away.
            SaveToolStripPrograms();
        }

        private void добавитьРазделительToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A separator still carries a ProgramStruct. Its tsiType marks it, so saving stores it
            // and loading rebuilds it as a separator.
            Functions.ProgramStruct Program = new Functions.ProgramStruct();
            Program.Name = "separator";
            Program.Path = "";
            Program.Arguments = "";
            Program.tsiType = typeof(ToolStripSeparator);
            AddToolBarButton(Program, true);
        }

        private void toolStripPrograms_MouseClick(object sender, MouseEventArgs e)
        {
            // The context menu has two fixed items. Trimming back to two drops the Edit and Delete
            // items added by the previous right-click.
            if (e.Button == MouseButtons.Right)
            {
                while (cnxmnstrpToolBar.Items.Count != 2)
                {
                    cnxmnstrpToolBar.Items.RemoveAt(cnxmnstrpToolBar.Items.Count - 1);
                }

                Point Loc = new Point(e.X, e.Y);

                // On empty space this is null. Only the two fixed items are then shown, and Delete
                // returns early.
                CurrentToolStripItem = toolStripPrograms.GetItemAt(Loc);
                if (CurrentToolStripItem != null)
                {

                    // Separators get only Delete. Buttons get Edit and Delete.
                    if (((Functions.ProgramStruct)CurrentToolStripItem.Tag).tsiType ==
                        typeof(ToolStripSeparator))
                    {
                        ToolStripMenuItem miDel;
                        miDel = new ToolStripMenuItem("Удалить");
                        miDel.Click += new EventHandler(tsmiDelToolItem_Click);
                        cnxmnstrpToolBar.Items.Add(miDel);
                    }
                    else
                    {
                        ToolStripMenuItem miChange;
                        miChange = new ToolStripMenuItem("Редактировать");
                        miChange.Click += new EventHandler(tsmiEditToolItem_Click);
                        cnxmnstrpToolBar.Items.Add(miChange);


                        ToolStripMenuItem miDel;
                        miDel = new ToolStripMenuItem("Удалить");
                        miDel.Click += new EventHandler(tsmiDelToolItem_Click);
                        cnxmnstrpToolBar.Items.Add(miDel);
                    }
                }
                cnxmnstrpToolBar.Show(toolStripPrograms, e.X, e.Y);
            }
        }

        private void tsmiDelToolItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (CurrentToolStripItem == null)
                    return;
                // The placeholder is filled with a fixed word for separators and with the stored
                // name for buttons.
                string message = @"Вы действительно хотите удалить '{0}'?";

                if (((Functions.ProgramStruct)CurrentToolStripItem.Tag).tsiType ==
                       typeof(ToolStripSeparator))
                    message = string.Format(message, "Разделитель");
                else
                    message = string.Format(message, ((Functions.ProgramStruct)CurrentToolStripItem.Tag).Name);

                if (MessageBox.Show(this, message, "Подтвердите действие", MessageBoxButtons.YesNo)
                    != DialogResult.Yes)
                    return;

                // Removing the item raises ItemRemoved, which saves the toolbar without it.
                toolStripPrograms.Items.Remove(CurrentToolStripItem);
                CurrentToolStripItem = null;

            }
            catch (Exception exc)
            {
                Log.Write(exc);
            }
        }

        private void tsmiEditToolItem_Click(object sender, EventArgs e)
        {
            try
            {
                // AddProgramWnd needs CurrentToolStripItem to edit the button in place, so the
                // item is cleared only after this call. An in-place edit raises no ItemAdded, so
                // the explicit save below stores the change. The save also runs if the dialog was
                // canceled and then writes the same list again.
                AddProgramWnd(((Functions.ProgramStruct)CurrentToolStripItem.Tag),
                    false, true);
                CurrentToolStripItem = null;

                SaveToolStripPrograms();
            }
            catch (Exception exc)
            {
                Log.Write(exc);
            }
        }
        #endregion

        #region Программы

        private void добавитьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddProgramWnd(new Functions.ProgramStruct(), true, false);
        }


        /// <summary>
        /// The Programs menu keeps three fixed items (Add, the viewer item and a separator), and
        /// everything after them is rebuilt. The Files header and then the Folders header are
        /// added, each entry is inserted under its header, and headers left with no entries are
        /// removed. A null list leaves only the fixed items.
        /// </summary>
        public void LoadPrograms()
        {
            try
            {
                ToolStripItem[] foundItems = MainMenu.Items.Find("tsmiPrograms", false);
                if (foundItems.Length == 0)
                    return;

                // Index 3 is the first item after the fixed ones. Removing at 3 until the count is
                // 3 clears all the dynamic items.
                while (((ToolStripMenuItem)foundItems[0]).DropDownItems.Count > 3)
                {
                    ((ToolStripMenuItem)foundItems[0]).DropDownItems.RemoveAt(3);
                }

                Functions.ProgramStruct[] Programs = Functions.XMLPrograms;
                if (Programs == null) return;

                ToolStripMenuItem mi = new ToolStripMenuItem("Программы/Файлы:");
                mi.Name = "tsmiProgramsFiles";
                mi.Font = new Font(mi.Font, FontStyle.Bold);
                mi.Enabled = false;
                ((ToolStripMenuItem)foundItems[0]).DropDownItems.Add(mi);

                mi = new ToolStripMenuItem("Папки:");
                mi.Name = "tsmiProgramsDirs";
                mi.Font = new Font(mi.Font, FontStyle.Bold);
                mi.Enabled = false;
                ((ToolStripMenuItem)foundItems[0]).DropDownItems.Add(mi);

                // AddItem puts each entry straight under its header, so the stored list is walked
                // from its end to show it in its stored order.
                for (int i = Programs.Length - 1; i >= 0; i--)
                    AddItem((ToolStripMenuItem)foundItems[0], Programs[i]);

                IndexOFPrograms(true);
                IndexOFPrograms(false);
                CheckAndDeleteMainMenuItem();
            }
            catch (Exception e)
            {
                Log.Write("LoadPrograms error: " + e.Message);
            }
        }

        /// <summary>
        /// Returns the current position of the Files header (true) or the Folders header (false),
        /// found by its Name, or -1 when it is absent. Positions shift as items are inserted, so
        /// callers look it up again instead of keeping it.
        /// </summary>
        private int IndexOFPrograms(bool IsFiles)
        {
            try
            {
                ToolStripItem[] foundItems = MainMenu.Items.Find("tsmiPrograms", false);
                if (foundItems.Length == 0)
                    return -1;

                ToolStripMenuItem tsmiPrograms = (ToolStripMenuItem)foundItems[0];

                int separatorIndex = -1;
                if (IsFiles)
                {
                    foundItems = tsmiPrograms.DropDownItems.Find("tsmiProgramsFiles", false);
                    if (foundItems.Length == 0)
                        return -1;

                    separatorIndex = tsmiPrograms.DropDownItems.IndexOf(foundItems[0]);
                }
                else
                {
                    foundItems = tsmiPrograms.DropDownItems.Find("tsmiProgramsDirs", false);
                    if (foundItems.Length == 0)
                        return -1;
                    separatorIndex = tsmiPrograms.DropDownItems.IndexOf(foundItems[0]);
                }
                return separatorIndex;
            }
            catch (Exception e)
            {
                Log.Write("IndexOFPrograms error: " + e.Message);
                return -1;
            }
        }


        private void AddItem(ToolStripMenuItem TSIM, Functions.ProgramStruct Program)
        {
            try
            {
                string Path = Program.Path;

                bool IsFile = true;
                // The kind of entry comes only from the extension. A path ending in "app.exe" is a
                // file, and "C:\Games" is a folder. A folder with a dot in its name counts as a
                // file, and a file without an extension counts as a folder.
                if (System.IO.Path.GetExtension(Path) == "")
                    IsFile = false;

                // Each link gets a submenu with Change and Delete. Clicking the link itself
                // launches its path.
                ToolStripMenuItem newItem = new ToolStripMenuItem(Program.Name);
                newItem.Tag = Program;
                newItem.Click += new EventHandler(newItem_Click);
                newItem.DropDownOpened += new EventHandler(newItem_DropDownOpened);

                ToolStripMenuItem newChangeSubItem = new ToolStripMenuItem("Изменить");
                newChangeSubItem.Click += new EventHandler(itemChange_Click);
                newItem.DropDownItems.Add(newChangeSubItem);

                ToolStripMenuItem newDelItem = new ToolStripMenuItem("Удалить");
                newDelItem.Click += new EventHandler(itemDelete_Click);
                newItem.DropDownItems.Add(newDelItem);

                int separatorIndex = IndexOFPrograms(IsFile);
                // A missing header is appended at the end of the menu, so the new entry then goes
                // directly after it.
                if (separatorIndex == -1)
                {
                    if (IsFile)
                    {

                        ToolStripMenuItem mi = new ToolStripMenuItem("Программы/Файлы:");
                        mi.Name = "tsmiProgramsFiles";
                        mi.Font = new Font(mi.Font, FontStyle.Bold);
                        mi.Enabled = false;
                        TSIM.DropDownItems.Add(mi);
                    }
                    else
                    {
                        ToolStripMenuItem mi = new ToolStripMenuItem("Папки:");
                        mi.Name = "tsmiProgramsDirs";
                        mi.Font = new Font(mi.Font, FontStyle.Bold);
                        mi.Enabled = false;
                        TSIM.DropDownItems.Add(mi);
                    }
                    separatorIndex = TSIM.DropDownItems.Count - 1;
                }
                separatorIndex++;
                // Inserting right after the header puts the latest entry first in its group. For
                // example, with [Add, Viewer, separator, Files:, Folders:], a folder goes to index
                // 5, and a file goes to index 4 and pushes Folders to 5.
                TSIM.DropDownItems.Insert(separatorIndex, newItem);
            }
            catch (Exception e)
            {
                Log.Write(" AddItem error: " + e.Message);
            }
        }

        private void newItem_DropDownOpened(object sender, EventArgs e)
        {
            CurrentToolStripMenuItem = (ToolStripMenuItem)sender;
        }
        /// <summary>
        /// сохраняет список программ и папок в настройках
        /// </summary>
        private void SaveProgramsList(ToolStripMenuItem TSMI)
        {
            try
            {
                // The array size is all items minus the three fixed ones minus each header
                // present. For [3 fixed, Files:, a, b, Folders:, x] that is 8 - 3 - 2 = 3.
                Functions.ProgramStruct[] Programs = new Functions.ProgramStruct[TSMI.DropDownItems.Count - 3 -
                    (IndexOFPrograms(true) == -1 ? 0 : 1) - (IndexOFPrograms(false) == -1 ? 0 : 1)];

                int FilesIndex = IndexOFPrograms(true);
                int DirsIndex = IndexOFPrograms(false);

                int j = 3;
                // j counts the fixed items plus the headers skipped so far, so i - j packs the
                // entries from 0. In the example above, i=4 gives 0, i=5 gives 1, i=6 is a header
                // (j becomes 5), and i=7 gives 2. The menu order is stored, and LoadPrograms reads
                // it back to front so that insertion restores that order.
                for (int i = 3; i < TSMI.DropDownItems.Count; i++)
                {
                    if (i == FilesIndex || i == DirsIndex)
                    {
                        j++;
                        continue;
                    }
                    Programs[i - j] = (Functions.ProgramStruct)TSMI.DropDownItems[i].Tag;
                }
                Functions.XMLPrograms = Programs;
            }
            catch (Exception e)
            {
                Log.Write("SaveProgramsList error: " + e.Message);
            }
        }

        private void itemDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // The link to remove is CurrentToolStripMenuItem, the one whose submenu was
                // opened.
                ToolStripItem[] foundItems = MainMenu.Items.Find("tsmiPrograms", false);
                if (foundItems.Length == 0)
                   return;

                if (MessageBox.Show(Main.MainForm, "Вы действительно хотите удалить ссылку \"" + CurrentToolStripMenuItem.Text + "\" из списка?",
                   "Подтвердите действие", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;

                ((ToolStripMenuItem)foundItems[0]).DropDownItems.Remove(CurrentToolStripMenuItem);
                // The list is saved after the removal and before empty headers are dropped.
                // SaveProgramsList skips headers, so both orders store the same list.
                SaveProgramsList((ToolStripMenuItem)foundItems[0]);
                CheckAndDeleteMainMenuItem();
            }
            catch (Exception ex)
            {
                Log.Write("itemDelete_Click error: " + ex.Message);
            }
        }

        private void itemChange_Click(object sender, EventArgs e)
        {
            try
            {
                // With IsCreating false, AddProgramTSMI renames the item and replaces its Tag in
                // place, then saves. The entry stays under its current header.
                AddProgramWnd(((Functions.ProgramStruct)CurrentToolStripMenuItem.Tag),
                    false, false);
                CheckAndDeleteMainMenuItem();
            }
            catch (Exception ex)
            {
                Log.Write("itemChange_Click error: " + ex.Message);
            }
        }

        private void newItem_Click(object sender, EventArgs e)
        {
            try
            {

                Functions.ProgramStruct Program =
               (Functions.ProgramStruct)(((ToolStripMenuItem)sender).Tag);

                // A missing path only shows a message. Otherwise the path is started with its
                // arguments through the shell.
                if (!File.Exists(Program.Path) && !Directory.Exists(Program.Path))
                {
                    MessageBox.Show("Путь к файлу или папке не найден: \"" + Program.Path + "\"");
                    return;
                }
                Process.Start(Program.Path, Program.Arguments);
            }
            catch (Exception ex)
            {
                Log.Write("newItem_Click error: " + ex.Message);
            }
        }

        /// <summary>
        /// проверяет: разделители пустые - удаляет
        /// </summary>
        private void CheckAndDeleteMainMenuItem()
        {
            try
            {
                ToolStripItem[] foundItems = MainMenu.Items.Find("tsmiPrograms", false);
                if (foundItems.Length == 0)
                    return;

                // разделитель Программы/Файлы
                ToolStripMenuItem tsmiPrograms = (ToolStripMenuItem)foundItems[0];
                int FilesIndex = IndexOFPrograms(true);
                int DirsIndex = IndexOFPrograms(false);
                // The Files header is empty when the Folders header comes right after it or when
                // it is the last item.
                if (FilesIndex != -1)
                {
                    if (DirsIndex == FilesIndex + 1 ||
                        FilesIndex == tsmiPrograms.DropDownItems.Count - 1)
                    {
                        ToolStripItem[] foundItems2 = tsmiPrograms.DropDownItems.Find("tsmiProgramsFiles", false);
                        tsmiPrograms.DropDownItems.Remove(foundItems2[0]);
                    }
                }
                // разделитель Папки
                DirsIndex = IndexOFPrograms(false);
                if (DirsIndex != -1)
                {
                    // The Folders header is empty only when nothing follows it.
                    if (DirsIndex == tsmiPrograms.DropDownItems.Count - 1)
                    {
                        ToolStripItem[] foundItems2 = tsmiPrograms.DropDownItems.Find("tsmiProgramsDirs", false);
                        tsmiPrograms.DropDownItems.Remove(foundItems2[0]);
                    }
                }
            }
            catch (Exception e)
            {
                Log.Write("CheckAndDeleteMainMenuItem error: " + e.Message);
            }
        }
        private void AddProgramTSMI(Functions.ProgramStruct Program, bool IsCreating)
        {

            try
            {
                ToolStripItem[] foundItems = MainMenu.Items.Find("tsmiPrograms", false);
                if (foundItems.Length == 0)
                    return;

                ToolStripMenuItem tsmiPrograms = (ToolStripMenuItem)foundItems[0];

                // An edit updates the link opened last in place and skips the duplicate check, so
                // two links can end up with the same name.
                if (!IsCreating)
                {
                    CurrentToolStripMenuItem.Text = Program.Name;
                    CurrentToolStripMenuItem.Tag = Program;
                }
                else
                {

                    // 3 - после постоянных пунктов меню
                    for (int i = 3; i < tsmiPrograms.DropDownItems.Count; i++)
                    {
                        string ItemText = tsmiPrograms.DropDownItems[i].Text.ToLower();
                        if (ItemText.Equals(Program.Name.ToLower()))
                        {
                            MessageBox.Show(Main.MainForm, "Ссылка с таким именем уже существует!");
                            return;
                        }
                    }

                    AddItem(tsmiPrograms, Program);
                }

                // Saves after both a create and an edit. A duplicate name returns earlier and
                // saves nothing.
                SaveProgramsList(tsmiPrograms);
            }
            catch (Exception e)
            {
                Log.Write(e);

            }
        }
        #endregion

        private void xxToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Options o = new Options();
            o.ShowDialog();
        }

        /// <summary>
        /// Undo and redo from the toolbar call the same step methods as the hotkeys in
        /// MainForm_KeyDown.
        /// </summary>
        private void tssbtnUndo_ButtonClick(object sender, EventArgs e)
        {
            Functions.UndoStep();
        }

        private void tssbtnRedo_ButtonClick(object sender, EventArgs e)
        {
            Functions.RedoStep();
        }

        /// <summary>
        /// Does the same as the Service menu save item: takes a snapshot, then refreshes the recent
        /// list.
        /// </summary>
        private void tssbtnSave_Click(object sender, EventArgs e)
        {
            Functions.BackupSteps();
            FillLoadSettingsList();
        }

        private void tsbtnLoad_ButtonClick(object sender, EventArgs e)
        {
            // This uses the same choice as the menu item: the last file by name, and nothing if
            // the folder is missing or empty.
            string BackupPath = Application.StartupPath + @"\Backup\";
            if (!Directory.Exists(BackupPath))
                return;
            string[] FilesList = Directory.GetFiles(BackupPath, "*.config");
            Array.Sort(FilesList);
            if (FilesList.Length == 0)
                return;

            Functions.LoadStep(FilesList[FilesList.Length - 1]);
        }

        /// <summary>
        /// The font toolbar button opens the same font dialog as the View menu item.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            SetFont();
        }

        private void tsbtnSettings_Click(object sender, EventArgs e)
        {
            Settings();
        }

        private void tsbtnSkins_Click(object sender, EventArgs e)
        {
            Skins();
        }
    }
}
