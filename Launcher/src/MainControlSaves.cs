/*
 * Lists the game save files of the current profile, shows the selected save's screenshot,
 * character, level, location, time and plugins, and lets the user copy, delete, hide, unhide and
 * rename saves. The save list drives everything: FillSavesList rebuilds it from the profile
 * folder, and each selection change runs UpdateCurrentSave, which parses the file into the shared
 * Main.OSaveFile and fills the info panel. File actions work on CurrentSaveFile, which is built
 * from OblivionOptions.SavesPath, Main.Profile and the selected item, and most of them end by
 * refilling the list. Hiding a save is a plain rename from .ess to .noo, and the owner-draw
 * handler paints those rows gray. The screenshot size mode is kept in the main options under
 * SaveImageSizeMode, and the plugin list can be written to a text file or handed to the conflict
 * tools.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;


using Launcher;
#endregion

namespace Launcher
{
	/// <summary>
	/// Three columns built by InitializeComponent: the profile picker, start button and save list
	/// on the left, the screenshot in the middle, and the character details and plugin list on the
	/// right.
	/// </summary>
	public class MainControlSaves : System.Windows.Forms.UserControl
	{
        #region Member Variables
        /// <summary>
        /// Owns the context menus created with it and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel leftpanel;
        private System.Windows.Forms.GroupBox grbxSaves;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.GroupBox grpbxSaveInfo;
        private System.Windows.Forms.Splitter spltrRight;
        private System.Windows.Forms.PictureBox picbxScreenShot;
        private System.Windows.Forms.Panel rightpanel;
        private System.Windows.Forms.GroupBox grpbxPlugins;
        private System.Windows.Forms.ListBox lstbxPlugins;
        private System.Windows.Forms.Panel pnlTime;
        private System.Windows.Forms.Label lblSaveTime;
        private System.Windows.Forms.Panel pnlLocation;
        private System.Windows.Forms.Label lblLocation;
        private System.Windows.Forms.Panel pnlLevel;
        private System.Windows.Forms.Label lblLevel;
        private System.Windows.Forms.Label lblLev;
        private System.Windows.Forms.Panel pnlCharacter;
        private System.Windows.Forms.Label lblCharacterName;
        private System.Windows.Forms.Label lblChar;
        /// <summary>
        /// Shows only the selected save's file name, without the folder. Only UpdateCurrentSave
        /// writes it.
        /// </summary>
        private System.Windows.Forms.Label lblFullSaveFileName;
        /// <summary>
        /// Multiselect is on, so one OK can return several files in FileNames.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog openSaveFilesDialog;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem добавитьToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem удалитьToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem скрытьToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem вернутьToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem переименоватьToolStripMenuItem;
        /// <summary>
        /// Items are bare file names with their extension. CurrentSaveFile rebuilds the full path
        /// from them, so an item must match a file in the current profile folder.
        /// </summary>
        private System.Windows.Forms.ListBox lstbxSaveFiles;
        private System.Windows.Forms.ContextMenuStrip cntxMenuStripImage;
        private System.Windows.Forms.ToolStripMenuItem smiCenterImage;
        private System.Windows.Forms.ToolStripMenuItem smiStretchImage;
        private System.Windows.Forms.ToolStripMenuItem smiZoom;
        private System.Windows.Forms.ToolStripMenuItem smiAutoSize;
        /// <summary>
        /// Public, so the constructor can hand its btnStartGame to the main form as AcceptButton.
        /// </summary>
        public StartGameControl startGameControl1;

        private ProfilesControl profilesControl1;
        /// <summary>
        /// The designer hides this strip. It is shown only when the constructor is told not to show
        /// profiles, and MainMenu exposes it.
        /// </summary>
        private MenuStrip menuStrip1;
        private ToolStripMenuItem разноеToolStripMenuItem;
        private ToolStripMenuItem открытьПапкуСЗаписямиToolStripMenuItem;
        private ContextMenuStrip cntxmsPlugins;
        private ToolStripMenuItem вNotepadToolStripMenuItem;
        private ToolStripMenuItem oblivionModManagerConflictReportToolStripMenuItem;
        private ToolStripMenuItem oblivionModManagerOldConflictDetectorToolStripMenuItem;


        #endregion

        #region Constructors (1)

        /// <summary>
        /// When ISShowProfiles is false, the profile picker and start button are hidden and this
        /// control's own menu strip is shown in their place.
        /// </summary>
        public MainControlSaves(bool ISShowProfiles)
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();
            // Skin and font are applied before anything is filled, so owner-drawn rows pick up
            // Skin colors from the first paint.
            Functions.SetSkin(this);
            // Both calls take this control as the root, so the skin and font reach every child
            // created by InitializeComponent.
            Functions.SetFont(this);

            // Setting Enabled to false as well as Visible keeps the hidden controls from taking
            // focus or input.
            if (!ISShowProfiles)
            {
                profilesControl1.Visible = false;
                profilesControl1.Enabled = false;

                startGameControl1.Visible = false;
                startGameControl1.Enabled = false;

                menuStrip1.Visible = true;
            }

            // The stored size mode is applied before the first save loads, so the first screenshot
            // is already shown in the chosen mode.
            SetImageSizeMode();

            // Only the profile picker is filled here. The save list is filled separately on the
            // next line.
            FillProfileList();

            // This runs inside the constructor, so a missing or empty profile folder can open
            // message boxes and the file dialog before the control is shown.
            FillSavesList();

            // With RunGameAtEnter set to "1", Enter anywhere on the main form presses the start
            // button, even when that button is hidden.
            if (Functions.XMLGetMainOptionsValue("RunGameAtEnter").Equals("1"))
            {
                // Main.MainForm must already exist when this control is built; the assignment
                // reads it directly.
                Main.MainForm.AcceptButton = startGameControl1.btnStartGame;
            }

        }

        #endregion

        #region Methods (40)

        /// <summary>
        /// Read-only access to this control's own menu strip, which holds the command that opens
        /// the save folder.
        /// </summary>
        public MenuStrip MainMenu
        {
            get { return menuStrip1; }
               
        }

        #region Properties

        /// <summary>
        /// Exposes the left panel so the host can adjust the saves column layout.
        /// </summary>
        public Panel leftpanel_
        {
            // Returns the designer panel that holds the profile picker, start button and save
            // list.
            get { return leftpanel; }
            // Only the field reference changes. The new panel is not added to Controls, and the
            // old one stays on screen.
            set { leftpanel = value; }
        }

        /// <summary>
        /// The getter returns a new, unparented Panel that carries only the info box width. The
        /// setter reads just Width from the value.
        /// </summary>
        public Panel CenterPanel
        {
            get 
            {
                // A fresh Panel on every read, so changing the returned object has no effect on
                // this control.
                Panel temp = new Panel();
                temp.Width = grpbxSaveInfo.Width;
                return temp;
            }
            // grpbxSaveInfo is docked Fill, so the next layout pass sizes it to the remaining
            // space and can replace this width.
            set { grpbxSaveInfo.Width = value.Width; }
        }

        /// <summary>
        /// Keeps the profiles control tall enough for its delete button. Moving the button to Top
        /// or Bottom adds its height, e.g. 49 + 23 = 72. Moving it back to Left or Right removes it
        /// again. A change within the same group leaves the height alone.
        /// </summary>
        public DockStyle DeleteProfileDockStyle
        {
            // Reads the dock straight from the delete button inside profilesControl1; nothing is
            // cached here.
            get { return profilesControl1.DeleteProfilebtn.Dock; }
            set
            {
                if ((value == DockStyle.Top) || (value == DockStyle.Bottom))
                {
                    // From Left, Right, Fill or None into Top or Bottom the height grows. A move
                    // from Top to Bottom keeps it.
                    if ((profilesControl1.DeleteProfilebtn.Dock != DockStyle.Bottom) &&
                        (profilesControl1.DeleteProfilebtn.Dock != DockStyle.Top))
                    {
                        profilesControl1.Height += profilesControl1.DeleteProfilebtn.Height;
                    }
                }

                // A move from Top or Bottom to Fill or None matches neither branch, so the height
                // added earlier stays.
                if ((value == DockStyle.Left) || (value == DockStyle.Right))
                {
                    if ((profilesControl1.DeleteProfilebtn.Dock == DockStyle.Bottom) ||
                        (profilesControl1.DeleteProfilebtn.Dock == DockStyle.Top))
                    {
                        profilesControl1.Height -= profilesControl1.DeleteProfilebtn.Height;
                    }
                }
                // Dock is set last so that the checks above still see the old value.
                profilesControl1.DeleteProfilebtn.Dock = value;
            }
        }

        #endregion

        /// <summary>
        /// Applies the saved screenshot size mode, matched case-insensitively. An unknown or
        /// missing value falls back to Zoom. Only one item is checked here, which relies on all
        /// four starting unchecked.
        /// </summary>
        private void SetImageSizeMode()
        {
            // The lookup result is lowercased, so a stored "StretchImage" becomes "stretchimage"
            // and matches its case.
            switch ( Functions.XMLGetMainOptionsValue("SaveImageSizeMode").ToLower())
            {
                case "autosize" :
                    picbxScreenShot.SizeMode = PictureBoxSizeMode.AutoSize;
                    smiAutoSize.Checked = true;
                    break;
                case "centerimage" :
                    picbxScreenShot.SizeMode = PictureBoxSizeMode.CenterImage;
                    smiCenterImage.Checked = true;
                    break;
                case "stretchimage" :
                    picbxScreenShot.SizeMode = PictureBoxSizeMode.StretchImage;
                    smiStretchImage.Checked = true;
                    break;
                case "zoom" :
                    picbxScreenShot.SizeMode = PictureBoxSizeMode.Zoom;
                    smiZoom.Checked = true;
                    break;
                    
                default:
                    picbxScreenShot.SizeMode = PictureBoxSizeMode.Zoom;
                    smiZoom.Checked = true;
                    break;
                    
            }
        }

		/// <summary>
		/// Forwards to the profile control. The save list is not refilled here; ProfileChanged does
		/// that.
		/// </summary>
		public void FillProfileList()
		{
            profilesControl1.FillProfileList();
		}

		#region Event Handlers (25)

        /// <summary>
        /// Forwards to ProfileChanged, so the save list is rebuilt for the newly chosen profile.
        /// </summary>
        private void cmbbxProfiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            ProfileChanged();
        }

        /// <summary>
        /// Public entry point that rebuilds the save list for whatever Main.Profile now holds. The
        /// preview follows through the selection change.
        /// </summary>
        public void ProfileChanged()
        {
            FillSavesList();
        }

        /// <summary>
        /// Rebuilds the save list for the current profile. Clearing the selection first raises
        /// SelectedIndexChanged, so the info panel is emptied before the items go. With no profile
        /// the list stays empty. A missing profile folder is created and the user is offered a
        /// copy.
        /// </summary>
        private void FillSavesList()
        {
            try
            {
                // Setting -1 before Clear makes UpdateCurrentSave run with no selection, which
                // only clears the info labels.
                lstbxSaveFiles.SelectedIndex = -1;
                lstbxSaveFiles.Items.Clear();
                // An empty profile name means no profile is chosen. The list was already cleared
                // above, so it stays empty.
                if ((Main.Profile.Equals("")))
                {
                    return;
                }

                // SavesPath is joined to the profile name with no separator added, so it has to
                // end with a backslash itself.
                if (!Directory.Exists(OblivionOptions.SavesPath))
                {
                    // The message box is owned by this control, and nothing is created when the
                    // root saves folder is missing.
                    MessageBox.Show(this, "Папка профиля" + Environment.NewLine +
                        "\"" + OblivionOptions.SavesPath + "\" не существует!");
                    return;
                }

                if (!Directory.Exists(OblivionOptions.SavesPath + Main.Profile + @"\"))
                {
                    Directory.CreateDirectory(OblivionOptions.SavesPath + Main.Profile + @"\");
                    // CopyAnotherSaveFiles calls FillSavesList again after copying. If nothing
                    // usable lands in the folder, the refill finds it empty and asks again, until
                    // the user answers No or cancels.
                    CopyAnotherSaveFiles(true);
                    return;
                }

                // GetFiles returns full paths of this folder only, without subfolders. The name is
                // split off before the file is listed.
                string[] sfiles = Directory.GetFiles(OblivionOptions.SavesPath + Main.Profile + @"\");

                // Whatever order GetSortedFilesByDate returns is kept. Item 0 is selected by
                // default below.
                sfiles= Functions.GetSortedFilesByDate(sfiles , false);

                // Every file in the folder is checked, and files with other extensions are skipped
                // without a message.
                for (int i = 0; i < sfiles.Length; i++)
                {
                    // Only .ess (visible) and .noo (hidden) files are listed. Renaming a save to
                    // any other extension removes it from the list, but the file stays in the
                    // folder.
                    if (Functions.ExtractFileExt(sfiles[i]).ToLower().Equals("ess") ||
                        Functions.ExtractFileExt(sfiles[i]).ToLower().Equals("noo"))
                    {
                        // Only the name is stored. A save with the same name in another profile
                        // looks identical in the list.
                        lstbxSaveFiles.Items.Add(Functions.ExtractFileName(sfiles[i]));
                    }
                }

                if (lstbxSaveFiles.Items.Count > 0)
                {
                    // Selecting item 0 raises SelectedIndexChanged, which loads that save's
                    // preview.
                    lstbxSaveFiles.SelectedIndex = 0;
                }
                else
                {
                    // A folder holding only files with other extensions counts as empty and
                    // triggers the same copy offer.
                    CopyAnotherSaveFiles(true);
                }
            }
            catch(Exception e)
            {
                // Only the message is logged. If the exception comes mid-loop, the list keeps the
                // items added so far.
                Log.Write("FillSavesList error: " + e.Message);
            }
        }

        /// <summary>
        /// Copies user-chosen .ess files into the profile folder. With IsAsk the user confirms
        /// first; the menu and button paths skip the question.
        /// </summary>
        private void CopyAnotherSaveFiles(bool IsAsk)
        {
            try
            {
                // With IsAsk false the dialog opens straight away, with no question first.
                if (IsAsk)
                {
                    if (MessageBox.Show(this, "Папка профиля \"" + Main.Profile + "\" не содержит файлов." + Environment.NewLine +
                        "Хотите скопировать файлы из другой папки?" + Environment.NewLine +
                        "Вы сможете сделать это в любое время выбрав \"Профиль>Скопировать файлы\" в главном меню.", "", MessageBoxButtons.YesNo) !=
                        DialogResult.Yes)
                        return;
                }
                // The folder may already exist. CreateDirectory does nothing then, so calling it
                // again is harmless.
                Directory.CreateDirectory(OblivionOptions.SavesPath + Main.Profile + @"\");
                // The title and filter are set on every call because the dialog object is reused.
                openSaveFilesDialog.Title = "Выберите файлы сохранений Обливиона";
                // Only .ess files can be picked, so copied saves always arrive visible, never as
                // .noo.
                openSaveFilesDialog.Filter = "oblivion save files (*.ess)|*.ess";
                if (openSaveFilesDialog.ShowDialog() == DialogResult.OK)
                {
                    // FileNames holds full source paths. Only the name part is kept for the
                    // target.
                    string[] fileNames = openSaveFilesDialog.FileNames;
                    // A guard for an OK with no files. The list is then not refilled.
                    if (fileNames.Length == 0)
                        return;
                    // Each file is copied inside its own try, so one failure does not stop the
                    // others.
                    for (int i = 0; i < fileNames.Length; i++)
                    {
                        try
                        {

                            // File.Copy is called without overwrite, so a name already in the
                            // profile throws. The inner catch logs that file and goes on with the
                            // rest.
                            File.Copy(fileNames[i], OblivionOptions.SavesPath + Main.Profile + @"\" + Path.GetFileName(fileNames[i]));
                        }
                        catch (Exception e)
                        {
                            Log.Write("SaveFilesCopy error: " + e.Message);
                        }
                    }
                    // The list is refilled even if every copy failed; the refill then sees an
                    // empty folder and asks again.
                    FillSavesList();
                }
            }
            catch(Exception e)
            {
                // Covers failures outside the per-file loop, such as creating the folder or
                // opening the dialog.
                Log.Write("CopyAnotherSaveFiles error: " + e.Message);
            }
        }

        /// <summary>
        /// Clears the screenshot, name, level and plugins; unlike ClearSaveInfo it leaves the
        /// location and time labels alone.
        /// </summary>
        private void ClearInfo()
        {
            picbxScreenShot.Image = null;
            lblCharacterName.Text = "";
            lblLevel.Text = "";
            lstbxPlugins.Items.Clear();
        }

        /// <summary>
        /// Returns the live ListBox, so callers read and change the same items that are shown.
        /// </summary>
        public ListBox Plugins
        {
            get 
            {
                try
                {
                    return lstbxPlugins;
                }
                catch(Exception e)
                {
                    Log.Write("Plugins error: " + e.Message);
                    return null;
                }
            }
        }

        /// <summary>
        /// Full path of the selected save, or "" when nothing is selected. Callers test for ""
        /// rather than null.
        /// </summary>
        public string CurrentSaveFile
        {
            get
            {
                // -1 means no selection, e.g. after FillSavesList resets the list or a right click
                // lands below the last row.
                if (lstbxSaveFiles.SelectedIndex == -1)
                    return "";

                // E.g. SavesPath "D:\Saves\" + profile "Main" + "\" + item "Save 12.ess" gives
                // "D:\Saves\Main\Save 12.ess".
                return OblivionOptions.SavesPath + Main.Profile + @"\" +
                     lstbxSaveFiles.Items[lstbxSaveFiles.SelectedIndex];
            }
        }

        /// <summary>
        /// Resets every field UpdateCurrentSave fills, except lblFullSaveFileName.
        /// </summary>
        private void ClearSaveInfo()
        {
            lstbxPlugins.Items.Clear();
            lblCharacterName.Text = "";
            lblLevel.Text = "";
            lblLocation.Text = "";
            lblSaveTime.Text = "";
            picbxScreenShot.Image = null;

        }
        /// <summary>
        /// Loads the selected save into Main.OSaveFile, which is shared with the rest of the
        /// launcher, and fills the panel from its preview. Everything is cleared first, so a save
        /// that fails to parse leaves a blank panel and a log line.
        /// </summary>
        public void UpdateCurrentSave()
        {
            try
            {
                ClearSaveInfo();
                if (lstbxSaveFiles.SelectedIndex == -1)
                {
                    return;
                }

                // The file name label is not reset by ClearSaveInfo, so with no selection it keeps
                // the last name shown.
                lblFullSaveFileName.Text = Path.GetFileName(CurrentSaveFile);

                // If the SaveFile constructor throws, the assignment never happens and
                // Main.OSaveFile keeps the previously loaded save.
                Main.OSaveFile = new Oblivion.SaveFile.SaveFile(CurrentSaveFile);

                // Everything shown below comes from the parsed Preview, not from the file's
                // timestamps on disk.
                picbxScreenShot.Image = Main.OSaveFile.Preview.Image;
                lblCharacterName.Text = Main.OSaveFile.Preview.CharacterName;
                lblLevel.Text = Main.OSaveFile.Preview.CharacterLevel.ToString();
                lblLocation.Text = "Локация: " + Main.OSaveFile.Preview.Location;
                // The save time uses DateTime's default ToString, so its format follows the
                // current culture.
                lblSaveTime.Text = Main.OSaveFile.Preview.Saved.ToString();

                // Plugin file names are added in the order the parsed save lists them; the
                // conflict tools get the same order.
                for (int i = 0; i < Main.OSaveFile.Plugins.Count ; i++)
                {
                    lstbxPlugins.Items.Add(Main.OSaveFile.Plugins[i].Filename);
                }
            }
            catch (Exception e)
            {
                Log.Write("UpdateCurrentSave error: " + e.Message);
            }
        }

        /// <summary>
        /// Skips the question and goes straight to the file dialog.
        /// </summary>
        private void btnAddSaveFiles_Click(object sender, EventArgs e)
        {
            CopyAnotherSaveFiles(false);

        }

        /// <summary>
        /// Deletes the selected save file from disk after a Yes answer, then reloads the list.
        /// </summary>
        private void btnDeleteSaveFile_Click(object sender, EventArgs e)
        {
            try
            {
                // In this single-select list an empty SelectedItems is the same as SelectedIndex
                // -1.
                if (lstbxSaveFiles.SelectedItems.Count == 0)
                    return;
                
                if (MessageBox.Show(this, "Удалить сохранение \"" + Path.GetFileName(CurrentSaveFile) + "\"?", "Подтвердите действие", MessageBoxButtons.YesNo) != DialogResult.Yes)
                    return;

                // The file is deleted outright, not renamed or moved.
                File.Delete(CurrentSaveFile);

                // The refill selects item 0 again, so the preview moves to another save.
                FillSavesList();
            }
            catch (Exception ex)
            {
                Log.Write("DeleteSaveFile error: " + ex.Message);
            }
            
        }

        /// <summary>
        /// Hides a save by changing its extension to .noo, e.g. "Save 12.ess" becomes "Save
        /// 12.noo". The list then draws it in the gray skin color.
        /// </summary>
        private void HideFile()
        {
            try
            {
                // Reading CurrentSaveFile once keeps the path fixed even if the refill below
                // changes the selection.
                string sfile = CurrentSaveFile;
                if (sfile == "")
                    return;

                // GetExtension includes the dot, so the check is against ".noo", not "noo".
                if (Path.GetExtension(sfile).ToLower().Equals(".noo"))
                {
                    MessageBox.Show("Этот сейв уже скрыт");
                    return;
                }

                // Folder and bare name are split so that only the extension changes; the file
                // stays in the same folder.
                string sdir = Path.GetDirectoryName(sfile);
                string fname = Path.GetFileNameWithoutExtension(sfile);
                // File.Move throws if a file with the target name already exists. The catch only
                // logs it, and the list is not refilled.
                File.Move(sfile, sdir + @"\" + fname + ".noo");

                // After the refill the renamed save keeps its place only if GetSortedFilesByDate
                // still puts it there.
                FillSavesList();


            }
            catch (Exception er)
            {
                Log.Write("Hide error: " + er.Message);

            }
           
        }

        /// <summary>
        /// Reverse of HideFile: changes .noo back to .ess, e.g. "Save 12.noo" becomes "Save
        /// 12.ess".
        /// </summary>
        private void ShowFile()
        {
            try
            {
                string sfile = CurrentSaveFile;
                if (sfile == "")
                    return;
                // Only .ess counts as visible. Items with other extensions never reach the list,
                // so anything else here is .noo.
                if (Path.GetExtension(sfile).ToLower().Equals(".ess"))
                {
                    MessageBox.Show("Этот сейв уже видим");
                    return;
                }
                string sdir = Path.GetDirectoryName(sfile);
                string fname = Path.GetFileNameWithoutExtension(sfile);
                // The new name is built from the same folder and name as the old one, with only
                // the extension changed.
                File.Move(sfile, sdir + @"\" + fname + ".ess");

                FillSavesList();


            }
            catch (Exception er)
            {
                Log.Write("Hide error: " + er.Message);

            }
        }

        private void вернутьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowFile();
        }

        private void переименоватьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ReNameFile();
        }

        /// <summary>
        /// Renames the selected save to exactly the name typed in the dialog, extension included.
        /// An empty name or a cancelled dialog changes nothing.
        /// </summary>
        private void ReNameFile()
        {
            try
            {
                string sfile = CurrentSaveFile;
                if (sfile == "")
                    return;

                // The dialog is prefilled with the current name including its extension, and its
                // SFile carries the result back.
                ReNameSaveFile frm = new ReNameSaveFile();
                frm.SFile = Path.GetFileName(sfile);
                if (frm.ShowDialog() != DialogResult.OK)
                    return;
                // The typed text is used as it is, extension included, joined to the current
                // folder.
                if (frm.SFile == "")
                    return;

                File.Move(sfile, Path.GetDirectoryName(sfile) + @"\" + frm.SFile);
                // The confirmation appears only after a successful move; a failure goes to the log
                // with no message box.
                MessageBox.Show("Файл переименован");
                FillSavesList();
            }
            catch (Exception ex)
            {
                Log.Write("ReNameFile error: " + ex.Message);
            }
        }

        /// <summary>
        /// The list is OwnerDrawFixed, so every row is painted here. Hidden (.noo) saves use
        /// Skin.GrayFontColor; a selected row always uses the highlight color with white text.
        /// </summary>
        private void lstbxSaveFiles_DrawItem(object sender, DrawItemEventArgs e)
        {
            try
            {
                // DrawItem can fire with index -1 on an empty list. Reading Items[-1] would throw.
                if (e.Index == -1)
                    return;

                // The extension comes from the item text, so hidden rows are told apart by name
                // alone, without reading the disk.
                string ext = Path.GetExtension(lstbxSaveFiles.Items[e.Index].ToString());
                // The row's brushes are freed once it is drawn.
                Brush myBrush = new SolidBrush(ext.ToLower().Equals(".noo") ? Skin.GrayFontColor : Skin.FontColor);

                string item = lstbxSaveFiles.Items[e.Index].ToString();

                
                // State is a flag set, so the selected bit is tested on its own, whatever other
                // flags are set.
                if ((e.State & DrawItemState.Selected) != 0)
                {
                    
                    // System highlight colors are used here, not Skin colors, so a selected hidden
                    // save looks the same as a visible one.
                    e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds);
                    e.Graphics.DrawString(item, lstbxSaveFiles.Font,
                        Brushes.White, e.Bounds);
                }
                else
                {
                    // The background brush lives only for this one fill; the using block disposes
                    // it.
                    using (Brush backBrush = new SolidBrush(Skin.BackColor)) e.Graphics.FillRectangle(backBrush, e.Bounds);
                    e.Graphics.DrawString(item, lstbxSaveFiles.Font,
                        myBrush, e.Bounds);
                }
                // myBrush is created for every row but used only on the unselected path.
                myBrush.Dispose();
            }
            catch (Exception er)
            {
                Log.Write("lstbxSaveFiles_DrawItem error: " + er.Message);
            }
        }

        /// <summary>
        /// Gives keyboard focus back to the save list after the profile drop-down closes.
        /// </summary>
        private void cmbbxProfiles_DropDownClosed(object sender, EventArgs e)
        {
            lstbxSaveFiles.Focus();
        }


        /// <summary>
        /// The context menu copy, with no question, like the add button.
        /// </summary>
        private void добавитьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CopyAnotherSaveFiles(false);
        }

        /// <summary>
        /// Same steps as btnDeleteSaveFile_Click.
        /// </summary>
        private void удалитьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (lstbxSaveFiles.SelectedItems.Count == 0)
                    return;

                if (MessageBox.Show(this, "Удалить сохранение \"" + Path.GetFileName(CurrentSaveFile) + "\"?", "Подтвердите действие", MessageBoxButtons.YesNo) != DialogResult.Yes)
                    return;

                File.Delete(CurrentSaveFile);

                FillSavesList();
            }
            catch (Exception ex)
            {
                Log.Write("DeleteSaveFile error: " + ex.Message);
            }
            
        }

        /// <summary>
        /// Each context menu item forwards to the shared method, so the checks and the refill live
        /// in one place.
        /// </summary>
        private void скрытьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            HideFile();
        }

        private void вернутьToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            ShowFile();
        }

        private void переименоватьToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            ReNameFile();
        }

        /// <summary>
        /// The only place the preview is reloaded from a selection change, including the
        /// programmatic ones in FillSavesList and on a right click.
        /// </summary>
        private void lstbxSaveFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateCurrentSave();
        }

        /// <summary>
        /// Clears the check marks so that exactly one size mode is checked after each handler
        /// below.
        /// </summary>
        private void UnCheckAllIncntxMenuStripImage()
        {
           // All four items are reset because a ToolStripMenuItem does not clear the others when
           // one is checked.
           smiAutoSize.Checked = false;
           smiCenterImage.Checked = false;
           smiStretchImage.Checked = false;
           smiZoom.Checked = false;
        }

        /// <summary>
        /// Each handler stores the mode first, then applies it, then moves the check mark. The
        /// stored value is what SetImageSizeMode reads at the next start.
        /// </summary>
        private void рисунокВЦентреToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The stored strings match the cases in SetImageSizeMode once they are lowercased. Any
            // new mode must be added in both places.
            Functions.XMLSetMainOptionsValue("SaveImageSizeMode", "CenterImage");
            picbxScreenShot.SizeMode = PictureBoxSizeMode.CenterImage;
            UnCheckAllIncntxMenuStripImage();
            smiCenterImage.Checked = true;
        }

        private void растягиватьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Stretch fills the whole box and can change the aspect ratio.
            Functions.XMLSetMainOptionsValue("SaveImageSizeMode", "StretchImage");
            picbxScreenShot.SizeMode = PictureBoxSizeMode.StretchImage;
            UnCheckAllIncntxMenuStripImage();
            smiStretchImage.Checked = true;
        }

        private void растягиватьНаВсеПолеССохранениемПропроцийToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Zoom keeps the aspect ratio and is also the fallback in SetImageSizeMode.
            Functions.XMLSetMainOptionsValue("SaveImageSizeMode", "Zoom");

            picbxScreenShot.SizeMode = PictureBoxSizeMode.Zoom;
            UnCheckAllIncntxMenuStripImage();
            smiZoom.Checked = true;
        }

        private void вУглуСОригинальнымРазмеромToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // AutoSize sizes the PictureBox to the image, in the corner, at its original size.
            Functions.XMLSetMainOptionsValue("SaveImageSizeMode", "AutoSize");
            picbxScreenShot.SizeMode = PictureBoxSizeMode.AutoSize;
            UnCheckAllIncntxMenuStripImage();
            smiAutoSize.Checked = true;
        }

        /// <summary>
        /// A right click selects the row under the cursor, so the context menu acts on that save
        /// and not on the previous selection. Clicking below the last item gives -1 and clears the
        /// selection; the menu actions then return early.
        /// </summary>
        private void lstbxSaveFiles_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Coordinates from MouseEventArgs are relative to the list, which is what
                // IndexFromPoint expects.
                Point mousePt = new Point(e.X, e.Y); // get the mouse position
                lstbxSaveFiles.SelectedIndex = lstbxSaveFiles.IndexFromPoint(mousePt); // select the list item under the mouse
            }
        }

        /// <summary>
        /// Opens the profile's save folder in the shell. It is checked first so that a missing
        /// folder gets a message instead of a logged exception.
        /// </summary>
        private void открытьПапкуСЗаписямиToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The same path that FillSavesList and CurrentSaveFile build, with the trailing
                // backslash.
                string path = OblivionOptions.SavesPath + Main.Profile + @"\";
                if (!Directory.Exists(path))
                {
                    MessageBox.Show("Папка не найдена");
                    return;
                }
                // Process.Start on a folder path opens it through the shell.
                System.Diagnostics.Process.Start(path);
            }
            catch (Exception er)
            {
                // Logs the full exception text, stack included, unlike most handlers here, which
                // log only the message.
                Log.Write("OpenSaveDir error: " + er.ToString());
            }
        }

        private void lstbxPlugins_MouseClick(object sender, MouseEventArgs e)
        {
            
        }

        /// <summary>
        /// Writes the plugin list of the current save to SavePluginsList_&lt;save name&gt;.txt in
        /// the launcher folder, replacing any earlier file, then opens it with the associated
        /// program.
        /// </summary>
        private void ExportPluginsListToNotepad()
        {
            try
            {
                // With no selection CurrentSaveFile is "", so the name becomes
                // "SavePluginsList_.txt".
                string txtFilename = "SavePluginsList_"+Path.GetFileNameWithoutExtension(CurrentSaveFile) + ".txt";
                // The false argument overwrites an existing file of the same name instead of
                // appending.
                StreamWriter sw = new StreamWriter(Application.StartupPath + @"\" +
                    txtFilename, false);

                // Writes the names currently shown, one per line, not a fresh read of the save
                // file.
                for (int i = 0; i < lstbxPlugins.Items.Count;i++ )
                    sw.WriteLine(lstbxPlugins.Items[i]);

                // Closing flushes the writer, so the file is complete before another program opens
                // it.
                sw.Close();
                System.Diagnostics.Process.Start(Application.StartupPath + @"\" +
                    txtFilename);

            }
            catch (Exception er)
            {
                Log.Write("ExportPluginsListToNotepad error: " + er.Message);
            }
        }

        private void вNotepadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportPluginsListToNotepad();
        }

        private void spltrRight_MouseUp(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// true selects NewReportGenerator in ShowConflictreportStart.
        /// </summary>
        private void oblivionModManagerConflictReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowConflictreport(true);
        }

        /// <summary>
        /// The conflict tools run in-process from the OblivionModManager executable next to the
        /// launcher. Without that file, only a message is shown.
        /// </summary>
        private void ShowConflictreport(bool IsNew)
        {
            // The file is looked up next to the launcher's own executable.
            string path = Path.GetDirectoryName(Application.ExecutablePath) + @"\OblivionModManager.exe";

            // Only the file's presence is checked; the forms themselves are created from
            // referenced types.
            if (!File.Exists(path))
            {
                MessageBox.Show(this, "Файл \"" + path + Environment.NewLine + "\" не найден!" +
                    Environment.NewLine + "Возможно он был удален."+Environment.NewLine+
                    "Если вам необходима эта функциональность, скачайте файл по ссылке:" + 
                    Environment.NewLine+"http://www.modtools.example\\OblivionModManager.exe"+Environment.NewLine+
                    "Скачанный файл поместите в папку лаунчера и перезапустите программу");
                return;
            }

            // The check and the launch are in separate methods; the launch method itself does not
            // look for the file.
            ShowConflictreportStart(IsNew);
        }

        /// <summary>
        /// Builds full plugin paths by prefixing DataPath to each name, e.g. DataPath + "Mod.esp".
        /// DataPath therefore has to end with a separator. The form is shown modeless, so it
        /// outlives later save changes.
        /// </summary>
        private void ShowConflictreportStart(bool IsNew)
        {
            // IsNew picks the form type; the same flag later picks the matching cast, so the two
            // must stay in step.
            Form c;
            if (IsNew)
                 c = new OblivionModManager.ConflictReport.NewReportGenerator();
            else
                c = new ConflictDetector.SettingsForm();

            c.StartPosition = FormStartPosition.CenterParent;

            string dataPath = OblivionOptions.DataPath;

            // One path per plugin row. An empty list gives an empty array, and the form still
            // opens.
            string[] plugins = new string[lstbxPlugins.Items.Count];
            for (int i = 0; i < lstbxPlugins.Items.Count; i++)
            {
                // No separator is added between DataPath and the name.
                plugins[i] = dataPath  + lstbxPlugins.Items[i];
            }


            // The cast matches the type created above; a mismatch would throw
            // InvalidCastException.
            if (IsNew)
                ((OblivionModManager.ConflictReport.NewReportGenerator)c).Plugins = plugins;
            else
                ((ConflictDetector.SettingsForm)c).Plugins = plugins;

            // Shown with no owner, so each menu click opens another form.
            c.Show();
        }



        private void oblivionModManagerOldConflictDetectorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // false selects ConflictDetector.SettingsForm in ShowConflictreportStart.
            ShowConflictreport(false);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed parts are released only on an explicit Dispose, not when called from a
            // finalizer.
            if (disposing)
            {
                // components holds the context menus created with it; disposing it frees them.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base call disposes the child controls, so it must run even when disposing is
            // false.
            base.Dispose(disposing);
        }
        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainControlSaves));
            this.leftpanel = new System.Windows.Forms.Panel();
            this.grbxSaves = new System.Windows.Forms.GroupBox();
            this.lstbxSaveFiles = new System.Windows.Forms.ListBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.добавитьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.удалитьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.скрытьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.вернутьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.переименоватьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startGameControl1 = new Launcher.StartGameControl();
            this.profilesControl1 = new Launcher.ProfilesControl();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.grpbxSaveInfo = new System.Windows.Forms.GroupBox();
            this.spltrRight = new System.Windows.Forms.Splitter();
            this.picbxScreenShot = new System.Windows.Forms.PictureBox();
            this.cntxMenuStripImage = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.smiCenterImage = new System.Windows.Forms.ToolStripMenuItem();
            this.smiStretchImage = new System.Windows.Forms.ToolStripMenuItem();
            this.smiZoom = new System.Windows.Forms.ToolStripMenuItem();
            this.smiAutoSize = new System.Windows.Forms.ToolStripMenuItem();
            this.rightpanel = new System.Windows.Forms.Panel();
            this.grpbxPlugins = new System.Windows.Forms.GroupBox();
            this.lstbxPlugins = new System.Windows.Forms.ListBox();
            this.cntxmsPlugins = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.вNotepadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oblivionModManagerConflictReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oblivionModManagerOldConflictDetectorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlTime = new System.Windows.Forms.Panel();
            this.lblSaveTime = new System.Windows.Forms.Label();
            this.pnlLocation = new System.Windows.Forms.Panel();
            this.lblLocation = new System.Windows.Forms.Label();
            this.pnlLevel = new System.Windows.Forms.Panel();
            this.lblLevel = new System.Windows.Forms.Label();
            this.lblLev = new System.Windows.Forms.Label();
            this.pnlCharacter = new System.Windows.Forms.Panel();
            this.lblCharacterName = new System.Windows.Forms.Label();
            this.lblChar = new System.Windows.Forms.Label();
            this.lblFullSaveFileName = new System.Windows.Forms.Label();
            this.openSaveFilesDialog = new System.Windows.Forms.OpenFileDialog();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.разноеToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.открытьПапкуСЗаписямиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.leftpanel.SuspendLayout();
            this.grbxSaves.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.grpbxSaveInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picbxScreenShot)).BeginInit();
            this.cntxMenuStripImage.SuspendLayout();
            this.rightpanel.SuspendLayout();
            this.grpbxPlugins.SuspendLayout();
            this.cntxmsPlugins.SuspendLayout();
            this.pnlTime.SuspendLayout();
            this.pnlLocation.SuspendLayout();
            this.pnlLevel.SuspendLayout();
            this.pnlCharacter.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // leftpanel
            // 
            this.leftpanel.BackColor = System.Drawing.Color.Transparent;
            this.leftpanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.leftpanel.Controls.Add(this.grbxSaves);
            this.leftpanel.Controls.Add(this.startGameControl1);
            this.leftpanel.Controls.Add(this.profilesControl1);
            this.leftpanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.leftpanel.Location = new System.Drawing.Point(0, 0);
            this.leftpanel.MinimumSize = new System.Drawing.Size(150, 2);
            this.leftpanel.Name = "leftpanel";
            this.leftpanel.Size = new System.Drawing.Size(155, 488);
            this.leftpanel.TabIndex = 20;
            // 
            // grbxSaves
            // 
            this.grbxSaves.Controls.Add(this.lstbxSaveFiles);
            this.grbxSaves.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbxSaves.Font = new System.Drawing.Font("Monotype Corsiva", 11.25F, System.Drawing.FontStyle.Italic);
            this.grbxSaves.Location = new System.Drawing.Point(0, 96);
            this.grbxSaves.Name = "grbxSaves";
            this.grbxSaves.Size = new System.Drawing.Size(153, 390);
            this.grbxSaves.TabIndex = 24;
            this.grbxSaves.TabStop = false;
            this.grbxSaves.Text = "Файлы сохранений";
            // 
            // lstbxSaveFiles
            // 
            this.lstbxSaveFiles.ContextMenuStrip = this.contextMenuStrip1;
            this.lstbxSaveFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstbxSaveFiles.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lstbxSaveFiles.FormattingEnabled = true;
            this.lstbxSaveFiles.ItemHeight = 17;
            this.lstbxSaveFiles.Location = new System.Drawing.Point(3, 20);
            this.lstbxSaveFiles.Name = "lstbxSaveFiles";
            this.lstbxSaveFiles.Size = new System.Drawing.Size(147, 361);
            this.lstbxSaveFiles.TabIndex = 0;
            this.lstbxSaveFiles.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lstbxSaveFiles_DrawItem);
            this.lstbxSaveFiles.SelectedIndexChanged += new System.EventHandler(this.lstbxSaveFiles_SelectedIndexChanged);
            this.lstbxSaveFiles.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lstbxSaveFiles_MouseDown);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.добавитьToolStripMenuItem,
            this.удалитьToolStripMenuItem,
            this.скрытьToolStripMenuItem,
            this.вернутьToolStripMenuItem,
            this.переименоватьToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(165, 114);
            // 
            // добавитьToolStripMenuItem
            // 
            this.добавитьToolStripMenuItem.Name = "добавитьToolStripMenuItem";
            this.добавитьToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.добавитьToolStripMenuItem.Text = "Добавить";
            this.добавитьToolStripMenuItem.Click += new System.EventHandler(this.добавитьToolStripMenuItem_Click);
            // 
            // удалитьToolStripMenuItem
            // 
            this.удалитьToolStripMenuItem.Name = "удалитьToolStripMenuItem";
            this.удалитьToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.удалитьToolStripMenuItem.Text = "Удалить";
            this.удалитьToolStripMenuItem.Click += new System.EventHandler(this.удалитьToolStripMenuItem_Click);
            // 
            // скрытьToolStripMenuItem
            // 
            this.скрытьToolStripMenuItem.Name = "скрытьToolStripMenuItem";
            this.скрытьToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.скрытьToolStripMenuItem.Text = "Скрыть";
            this.скрытьToolStripMenuItem.Click += new System.EventHandler(this.скрытьToolStripMenuItem_Click);
            // 
            // вернутьToolStripMenuItem
            // 
            this.вернутьToolStripMenuItem.Name = "вернутьToolStripMenuItem";
            this.вернутьToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.вернутьToolStripMenuItem.Text = "Вернуть";
            this.вернутьToolStripMenuItem.Click += new System.EventHandler(this.вернутьToolStripMenuItem_Click_1);
            // 
            // переименоватьToolStripMenuItem
            // 
            this.переименоватьToolStripMenuItem.Name = "переименоватьToolStripMenuItem";
            this.переименоватьToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.переименоватьToolStripMenuItem.Text = "Переименовать";
            this.переименоватьToolStripMenuItem.Click += new System.EventHandler(this.переименоватьToolStripMenuItem_Click_1);
            // 
            // startGameControl1
            // 
            this.startGameControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.startGameControl1.Location = new System.Drawing.Point(0, 49);
            this.startGameControl1.Name = "startGameControl1";
            this.startGameControl1.Size = new System.Drawing.Size(153, 47);
            this.startGameControl1.TabIndex = 26;
            // 
            // profilesControl1
            // 
            this.profilesControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.profilesControl1.Location = new System.Drawing.Point(0, 0);
            this.profilesControl1.Name = "profilesControl1";
            this.profilesControl1.Size = new System.Drawing.Size(153, 49);
            this.profilesControl1.TabIndex = 25;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(155, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 488);
            this.splitter1.TabIndex = 21;
            this.splitter1.TabStop = false;
            // 
            // grpbxSaveInfo
            // 
            this.grpbxSaveInfo.Controls.Add(this.spltrRight);
            this.grpbxSaveInfo.Controls.Add(this.picbxScreenShot);
            this.grpbxSaveInfo.Controls.Add(this.rightpanel);
            this.grpbxSaveInfo.Controls.Add(this.lblFullSaveFileName);
            this.grpbxSaveInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpbxSaveInfo.Font = new System.Drawing.Font("Monotype Corsiva", 11.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grpbxSaveInfo.Location = new System.Drawing.Point(158, 0);
            this.grpbxSaveInfo.Name = "grpbxSaveInfo";
            this.grpbxSaveInfo.Size = new System.Drawing.Size(499, 488);
            this.grpbxSaveInfo.TabIndex = 25;
            this.grpbxSaveInfo.TabStop = false;
            this.grpbxSaveInfo.Text = "Информация по сохранению";
            // 
            // spltrRight
            // 
            this.spltrRight.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.spltrRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.spltrRight.Location = new System.Drawing.Point(310, 20);
            this.spltrRight.Name = "spltrRight";
            this.spltrRight.Size = new System.Drawing.Size(3, 448);
            this.spltrRight.TabIndex = 2;
            this.spltrRight.TabStop = false;
            this.spltrRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.spltrRight_MouseUp);
            // 
            // picbxScreenShot
            // 
            this.picbxScreenShot.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picbxScreenShot.BackgroundImage")));
            this.picbxScreenShot.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picbxScreenShot.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picbxScreenShot.ContextMenuStrip = this.cntxMenuStripImage;
            this.picbxScreenShot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picbxScreenShot.ErrorImage = ((System.Drawing.Image)(resources.GetObject("picbxScreenShot.ErrorImage")));
            this.picbxScreenShot.InitialImage = ((System.Drawing.Image)(resources.GetObject("picbxScreenShot.InitialImage")));
            this.picbxScreenShot.Location = new System.Drawing.Point(3, 20);
            this.picbxScreenShot.Name = "picbxScreenShot";
            this.picbxScreenShot.Size = new System.Drawing.Size(310, 448);
            this.picbxScreenShot.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picbxScreenShot.TabIndex = 0;
            this.picbxScreenShot.TabStop = false;
            // 
            // cntxMenuStripImage
            // 
            this.cntxMenuStripImage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.smiCenterImage,
            this.smiStretchImage,
            this.smiZoom,
            this.smiAutoSize});
            this.cntxMenuStripImage.Name = "cntxMenuStripImage";
            this.cntxMenuStripImage.Size = new System.Drawing.Size(345, 92);
            // 
            // smiCenterImage
            // 
            this.smiCenterImage.Name = "smiCenterImage";
            this.smiCenterImage.Size = new System.Drawing.Size(344, 22);
            this.smiCenterImage.Text = "По центру с оригинальным размером";
            this.smiCenterImage.Click += new System.EventHandler(this.рисунокВЦентреToolStripMenuItem_Click);
            // 
            // smiStretchImage
            // 
            this.smiStretchImage.Name = "smiStretchImage";
            this.smiStretchImage.Size = new System.Drawing.Size(344, 22);
            this.smiStretchImage.Text = "Растягивать на все поле";
            this.smiStretchImage.Click += new System.EventHandler(this.растягиватьToolStripMenuItem_Click);
            // 
            // smiZoom
            // 
            this.smiZoom.Name = "smiZoom";
            this.smiZoom.Size = new System.Drawing.Size(344, 22);
            this.smiZoom.Text = "Растягивать на все поле с сохранением пропорций";
            this.smiZoom.Click += new System.EventHandler(this.растягиватьНаВсеПолеССохранениемПропроцийToolStripMenuItem_Click);
            // 
            // smiAutoSize
            // 
            this.smiAutoSize.Name = "smiAutoSize";
            this.smiAutoSize.Size = new System.Drawing.Size(344, 22);
            this.smiAutoSize.Text = "В углу с оригинальным размером";
            this.smiAutoSize.Click += new System.EventHandler(this.вУглуСОригинальнымРазмеромToolStripMenuItem_Click);
            // 
            // rightpanel
            // 
            this.rightpanel.BackColor = System.Drawing.Color.Transparent;
            this.rightpanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rightpanel.Controls.Add(this.grpbxPlugins);
            this.rightpanel.Controls.Add(this.pnlTime);
            this.rightpanel.Controls.Add(this.pnlLocation);
            this.rightpanel.Controls.Add(this.pnlLevel);
            this.rightpanel.Controls.Add(this.pnlCharacter);
            this.rightpanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.rightpanel.Location = new System.Drawing.Point(313, 20);
            this.rightpanel.Name = "rightpanel";
            this.rightpanel.Size = new System.Drawing.Size(183, 448);
            this.rightpanel.TabIndex = 1;
            // 
            // grpbxPlugins
            // 
            this.grpbxPlugins.AutoSize = true;
            this.grpbxPlugins.Controls.Add(this.lstbxPlugins);
            this.grpbxPlugins.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpbxPlugins.Font = new System.Drawing.Font("Monotype Corsiva", 11.25F, System.Drawing.FontStyle.Italic);
            this.grpbxPlugins.Location = new System.Drawing.Point(0, 122);
            this.grpbxPlugins.Name = "grpbxPlugins";
            this.grpbxPlugins.Size = new System.Drawing.Size(181, 324);
            this.grpbxPlugins.TabIndex = 9;
            this.grpbxPlugins.TabStop = false;
            this.grpbxPlugins.Text = "Используемые плагины";
            // 
            // lstbxPlugins
            // 
            this.lstbxPlugins.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.lstbxPlugins.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lstbxPlugins.ContextMenuStrip = this.cntxmsPlugins;
            this.lstbxPlugins.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstbxPlugins.Font = new System.Drawing.Font("Monotype Corsiva", 11.25F, System.Drawing.FontStyle.Italic);
            this.lstbxPlugins.FormattingEnabled = true;
            this.lstbxPlugins.ItemHeight = 17;
            this.lstbxPlugins.Location = new System.Drawing.Point(3, 20);
            this.lstbxPlugins.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lstbxPlugins.Name = "lstbxPlugins";
            this.lstbxPlugins.Size = new System.Drawing.Size(175, 289);
            this.lstbxPlugins.TabIndex = 0;
            this.lstbxPlugins.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lstbxPlugins_MouseClick);
            // 
            // cntxmsPlugins
            // 
            this.cntxmsPlugins.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.вNotepadToolStripMenuItem,
            this.oblivionModManagerConflictReportToolStripMenuItem,
            this.oblivionModManagerOldConflictDetectorToolStripMenuItem});
            this.cntxmsPlugins.Name = "cntxmsPlugins";
            this.cntxmsPlugins.Size = new System.Drawing.Size(300, 70);
            // 
            // вNotepadToolStripMenuItem
            // 
            this.вNotepadToolStripMenuItem.Name = "вNotepadToolStripMenuItem";
            this.вNotepadToolStripMenuItem.Size = new System.Drawing.Size(299, 22);
            this.вNotepadToolStripMenuItem.Text = "В Notepad";
            this.вNotepadToolStripMenuItem.Click += new System.EventHandler(this.вNotepadToolStripMenuItem_Click);
            // 
            // oblivionModManagerConflictReportToolStripMenuItem
            // 
            this.oblivionModManagerConflictReportToolStripMenuItem.Name = "oblivionModManagerConflictReportToolStripMenuItem";
            this.oblivionModManagerConflictReportToolStripMenuItem.Size = new System.Drawing.Size(299, 22);
            this.oblivionModManagerConflictReportToolStripMenuItem.Text = "Oblivion Mod Manager New Conflict Detector";
            this.oblivionModManagerConflictReportToolStripMenuItem.Click += new System.EventHandler(this.oblivionModManagerConflictReportToolStripMenuItem_Click);
            // 
            // oblivionModManagerOldConflictDetectorToolStripMenuItem
            // 
            this.oblivionModManagerOldConflictDetectorToolStripMenuItem.Name = "oblivionModManagerOldConflictDetectorToolStripMenuItem";
            this.oblivionModManagerOldConflictDetectorToolStripMenuItem.Size = new System.Drawing.Size(299, 22);
            this.oblivionModManagerOldConflictDetectorToolStripMenuItem.Text = "Oblivion Mod Manager Old Conflict Detector";
            this.oblivionModManagerOldConflictDetectorToolStripMenuItem.Click += new System.EventHandler(this.oblivionModManagerOldConflictDetectorToolStripMenuItem_Click);
            // 
            // pnlTime
            // 
            this.pnlTime.Controls.Add(this.lblSaveTime);
            this.pnlTime.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTime.Location = new System.Drawing.Point(0, 101);
            this.pnlTime.Name = "pnlTime";
            this.pnlTime.Size = new System.Drawing.Size(181, 21);
            this.pnlTime.TabIndex = 10;
            // 
            // lblSaveTime
            // 
            this.lblSaveTime.AutoSize = true;
            this.lblSaveTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSaveTime.Font = new System.Drawing.Font("Monotype Corsiva", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSaveTime.Location = new System.Drawing.Point(0, 0);
            this.lblSaveTime.Name = "lblSaveTime";
            this.lblSaveTime.Size = new System.Drawing.Size(0, 15);
            this.lblSaveTime.TabIndex = 0;
            // 
            // pnlLocation
            // 
            this.pnlLocation.Controls.Add(this.lblLocation);
            this.pnlLocation.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLocation.Font = new System.Drawing.Font("Monotype Corsiva", 11.25F, System.Drawing.FontStyle.Italic);
            this.pnlLocation.Location = new System.Drawing.Point(0, 34);
            this.pnlLocation.Name = "pnlLocation";
            this.pnlLocation.Size = new System.Drawing.Size(181, 67);
            this.pnlLocation.TabIndex = 8;
            // 
            // lblLocation
            // 
            this.lblLocation.AutoSize = true;
            this.lblLocation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLocation.Font = new System.Drawing.Font("Monotype Corsiva", 11.25F, System.Drawing.FontStyle.Italic);
            this.lblLocation.Location = new System.Drawing.Point(0, 0);
            this.lblLocation.Margin = new System.Windows.Forms.Padding(3, 0, 3, 20);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(61, 17);
            this.lblLocation.TabIndex = 5;
            this.lblLocation.Text = "Локация:";
            // 
            // pnlLevel
            // 
            this.pnlLevel.AutoSize = true;
            this.pnlLevel.Controls.Add(this.lblLevel);
            this.pnlLevel.Controls.Add(this.lblLev);
            this.pnlLevel.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLevel.Font = new System.Drawing.Font("Monotype Corsiva", 11.25F, System.Drawing.FontStyle.Italic);
            this.pnlLevel.Location = new System.Drawing.Point(0, 17);
            this.pnlLevel.Name = "pnlLevel";
            this.pnlLevel.Size = new System.Drawing.Size(181, 17);
            this.pnlLevel.TabIndex = 7;
            // 
            // lblLevel
            // 
            this.lblLevel.AutoSize = true;
            this.lblLevel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLevel.Location = new System.Drawing.Point(60, 0);
            this.lblLevel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 20);
            this.lblLevel.Name = "lblLevel";
            this.lblLevel.Size = new System.Drawing.Size(0, 17);
            this.lblLevel.TabIndex = 2;
            // 
            // lblLev
            // 
            this.lblLev.AutoSize = true;
            this.lblLev.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblLev.Font = new System.Drawing.Font("Monotype Corsiva", 11.25F, System.Drawing.FontStyle.Italic);
            this.lblLev.Location = new System.Drawing.Point(0, 0);
            this.lblLev.Margin = new System.Windows.Forms.Padding(3, 0, 3, 20);
            this.lblLev.Name = "lblLev";
            this.lblLev.Size = new System.Drawing.Size(60, 17);
            this.lblLev.TabIndex = 3;
            this.lblLev.Text = "Уровень:";
            // 
            // pnlCharacter
            // 
            this.pnlCharacter.AutoSize = true;
            this.pnlCharacter.Controls.Add(this.lblCharacterName);
            this.pnlCharacter.Controls.Add(this.lblChar);
            this.pnlCharacter.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCharacter.Font = new System.Drawing.Font("Monotype Corsiva", 11.25F, System.Drawing.FontStyle.Italic);
            this.pnlCharacter.Location = new System.Drawing.Point(0, 0);
            this.pnlCharacter.Name = "pnlCharacter";
            this.pnlCharacter.Size = new System.Drawing.Size(181, 17);
            this.pnlCharacter.TabIndex = 6;
            // 
            // lblCharacterName
            // 
            this.lblCharacterName.AutoSize = true;
            this.lblCharacterName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCharacterName.Font = new System.Drawing.Font("Monotype Corsiva", 11.25F, System.Drawing.FontStyle.Italic);
            this.lblCharacterName.Location = new System.Drawing.Point(46, 0);
            this.lblCharacterName.Margin = new System.Windows.Forms.Padding(3, 0, 3, 20);
            this.lblCharacterName.Name = "lblCharacterName";
            this.lblCharacterName.Size = new System.Drawing.Size(0, 17);
            this.lblCharacterName.TabIndex = 1;
            // 
            // lblChar
            // 
            this.lblChar.AutoSize = true;
            this.lblChar.BackColor = System.Drawing.Color.Transparent;
            this.lblChar.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblChar.Font = new System.Drawing.Font("Monotype Corsiva", 11.25F, System.Drawing.FontStyle.Italic);
            this.lblChar.Location = new System.Drawing.Point(0, 0);
            this.lblChar.Margin = new System.Windows.Forms.Padding(3, 0, 3, 20);
            this.lblChar.Name = "lblChar";
            this.lblChar.Size = new System.Drawing.Size(46, 17);
            this.lblChar.TabIndex = 2;
            this.lblChar.Text = "Герой:";
            // 
            // lblFullSaveFileName
            // 
            this.lblFullSaveFileName.BackColor = System.Drawing.Color.Transparent;
            this.lblFullSaveFileName.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblFullSaveFileName.Location = new System.Drawing.Point(3, 468);
            this.lblFullSaveFileName.Name = "lblFullSaveFileName";
            this.lblFullSaveFileName.Size = new System.Drawing.Size(493, 17);
            this.lblFullSaveFileName.TabIndex = 3;
            // 
            // openSaveFilesDialog
            // 
            this.openSaveFilesDialog.FileName = "openFileDialog1";
            this.openSaveFilesDialog.Multiselect = true;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.разноеToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(657, 24);
            this.menuStrip1.TabIndex = 26;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.Visible = false;
            // 
            // разноеToolStripMenuItem
            // 
            this.разноеToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.открытьПапкуСЗаписямиToolStripMenuItem});
            this.разноеToolStripMenuItem.MergeIndex = 3;
            this.разноеToolStripMenuItem.Name = "разноеToolStripMenuItem";
            this.разноеToolStripMenuItem.Size = new System.Drawing.Size(54, 20);
            this.разноеToolStripMenuItem.Text = "Разное";
            // 
            // открытьПапкуСЗаписямиToolStripMenuItem
            // 
            this.открытьПапкуСЗаписямиToolStripMenuItem.Name = "открытьПапкуСЗаписямиToolStripMenuItem";
            this.открытьПапкуСЗаписямиToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.открытьПапкуСЗаписямиToolStripMenuItem.Text = "Открыть папку с записями";
            this.открытьПапкуСЗаписямиToolStripMenuItem.Click += new System.EventHandler(this.открытьПапкуСЗаписямиToolStripMenuItem_Click);
            // 
            // MainControlSaves
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpbxSaveInfo);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.leftpanel);
            this.Controls.Add(this.menuStrip1);
            this.Name = "MainControlSaves";
            this.Size = new System.Drawing.Size(657, 488);
            this.leftpanel.ResumeLayout(false);
            this.grbxSaves.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.grpbxSaveInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picbxScreenShot)).EndInit();
            this.cntxMenuStripImage.ResumeLayout(false);
            this.rightpanel.ResumeLayout(false);
            this.rightpanel.PerformLayout();
            this.grpbxPlugins.ResumeLayout(false);
            this.cntxmsPlugins.ResumeLayout(false);
            this.pnlTime.ResumeLayout(false);
            this.pnlTime.PerformLayout();
            this.pnlLocation.ResumeLayout(false);
            this.pnlLocation.PerformLayout();
            this.pnlLevel.ResumeLayout(false);
            this.pnlLevel.PerformLayout();
            this.pnlCharacter.ResumeLayout(false);
            this.pnlCharacter.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
    }
}
