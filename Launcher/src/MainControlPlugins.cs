/*
 * Shows the plugin (.esp/.esm) and archive (.bsa) files of OblivionOptions.DataPath for the
 * profile named in Main.Profile, and lets the user check, order and group plugins and check or
 * shorten archives. Each change is stored in the profile through Functions. LoadProfile rebuilds
 * both lists from disk plus the stored profile entries, and SavePlugins and SaveArchives write the
 * lists back in display order after user edits. The shared bCanSave flag and the Focused checks in
 * the ItemChecked handlers keep loads and bulk programmatic changes from saving item by item.
 * Plugin groups live inside the plugin ListView itself as a header row followed by its member
 * rows, tied together through each item's Tag. AcceptPluginsSettings then pushes the stored order
 * and choice to the game through Functions.UpdateFilesDates and Functions.SavePluginsFile.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using OblivionModManager.ConflictReport;

namespace Launcher
{
    public class MainControlPlugins : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Container that the two context menus and the tooltip are created with, so Dispose
        /// releases them together.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Init

        private System.Windows.Forms.Panel leftpanel;
        private System.Windows.Forms.GroupBox grpbxPluginInfo;
        private System.Windows.Forms.TextBox txtbxPluginInfo;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel pnlSettings;
        private System.Windows.Forms.Splitter spltrArchives;
        private System.Windows.Forms.Panel pnlArchives;
        /// <summary>
        /// One row per .bsa file in the data folder: the text is the file name and the check is the
        /// profile's choice for it. CutArchivesNames renames rows in place after renaming the
        /// files.
        /// </summary>
        private System.Windows.Forms.ListView chklstbxArchives;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Button btnCutArchNames;
        private System.Windows.Forms.Label lblArchiveLength;
        private System.Windows.Forms.Panel pnlPlugins;
        /// <summary>
        /// Each row is one of three kinds, told apart by its Tag: null for a plugin outside any
        /// group, a string holding its group's header text for a group member, and a string[] of
        /// member texts for a group header. Members sit directly after their header, and the
        /// movement, check and save code below depends on that layout.
        /// </summary>
        private System.Windows.Forms.ListView chklstbxPlugins;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Button btnCheckBySave;
        private System.Windows.Forms.Button btnDownPlugins;
        private System.Windows.Forms.Button btnUpPlugins;
        private System.Windows.Forms.OpenFileDialog openSaveFilesDialog;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripArchives;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem обновитьСписокF5ToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripPlugins;
        private System.Windows.Forms.ToolStripMenuItem выделитьВсеToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem снятьВыделениеСоВсехToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem обновитьСписокФайловToolStripMenuItem;
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// Its delete button's dock is exposed through DeleteProfileDockStyle, which also resizes
        /// this control to make room for the button.
        /// </summary>
        private Launcher.ProfilesControl profilesControl1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem расставитьПлагиныПоСохранениюToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem экспортироватьПараметрыПлагиновВДругиеПрофилиToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmiMainProfile;
        private System.Windows.Forms.LinkLabel lblMainProfileLink;
        private System.Windows.Forms.Label lblMainProfile;
        private System.Windows.Forms.ToolStripMenuItem списокПлагиновВNotepadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem всеToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem чекнутыеToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem вNotepadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem всеToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem чекнутыеToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem oblivionModManagerConflictReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem всеToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem чекнутыеToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem oblivionModManagerOldConflictDetectorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem всеToolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem чекнутыеToolStripMenuItem3;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem переместитьВКонецСпискаВыделенныеToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem вНачалоСпискаToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem вКонецСпискаToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem инвертироватьВыделениеToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem всеCtrlAToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem выделенныеToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem всеToolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem выделенныеToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem всеCtrlAToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem выбранныеToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem всеToolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem выбранныеToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem переместитьВГруппуToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem выделенныеToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem всеToolStripMenuItem6;
        private System.Windows.Forms.CheckBox chkbxDisableArchSettings;
        private System.Windows.Forms.CheckBox chkbxDisablePluginsSettings;
        /// <summary>
        /// Public so the constructor can make its start button the main form's AcceptButton.
        /// </summary>
        public StartGameControl startGameControl1;
        private Button btnAcceptNow;

        /// <summary>
        /// The components container releases the context menus and tooltip; child controls are
        /// disposed by the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. A left panel holds the profile picker, the start control and a
        /// read-only info box, followed by a splitter. A central panel docks the plugin list left
        /// and lets the archive list fill the rest, each list with a bottom strip of buttons and a
        /// checkbox. Both lists are single-column checkbox detail views with their own context
        /// menu; the plugin list is owner-drawn and accepts drops.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainControlPlugins));
            this.leftpanel = new System.Windows.Forms.Panel();
            this.grpbxPluginInfo = new System.Windows.Forms.GroupBox();
            this.txtbxPluginInfo = new System.Windows.Forms.TextBox();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.pnlSettings = new System.Windows.Forms.Panel();
            this.spltrArchives = new System.Windows.Forms.Splitter();
            this.pnlArchives = new System.Windows.Forms.Panel();
            this.chklstbxArchives = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStripArchives = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.выбранныеToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.всеCtrlAToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.выбранныеToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.всеToolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.обновитьСписокF5ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.вNotepadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.всеToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.чекнутыеToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.panel6 = new System.Windows.Forms.Panel();
            this.chkbxDisableArchSettings = new System.Windows.Forms.CheckBox();
            this.btnCutArchNames = new System.Windows.Forms.Button();
            this.lblArchiveLength = new System.Windows.Forms.Label();
            this.pnlPlugins = new System.Windows.Forms.Panel();
            this.chklstbxPlugins = new System.Windows.Forms.ListView();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader("(none)");
            this.contextMenuStripPlugins = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.выделитьВсеToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.выделенныеToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.всеCtrlAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.снятьВыделениеСоВсехToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.выделенныеToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.всеToolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.обновитьСписокФайловToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.переместитьВГруппуToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.выделенныеToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.всеToolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.переместитьВКонецСпискаВыделенныеToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.вНачалоСпискаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.вКонецСпискаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.инвертироватьВыделениеToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.расставитьПлагиныПоСохранениюToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.экспортироватьПараметрыПлагиновВДругиеПрофилиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMainProfile = new System.Windows.Forms.ToolStripMenuItem();
            this.списокПлагиновВNotepadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.всеToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.чекнутыеToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.oblivionModManagerConflictReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.всеToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.чекнутыеToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.oblivionModManagerOldConflictDetectorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.всеToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.чекнутыеToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.panel8 = new System.Windows.Forms.Panel();
            this.btnAcceptNow = new System.Windows.Forms.Button();
            this.chkbxDisablePluginsSettings = new System.Windows.Forms.CheckBox();
            this.lblMainProfile = new System.Windows.Forms.Label();
            this.lblMainProfileLink = new System.Windows.Forms.LinkLabel();
            this.btnCheckBySave = new System.Windows.Forms.Button();
            this.btnDownPlugins = new System.Windows.Forms.Button();
            this.btnUpPlugins = new System.Windows.Forms.Button();
            this.openSaveFilesDialog = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.startGameControl1 = new Launcher.StartGameControl();
            this.profilesControl1 = new Launcher.ProfilesControl();
            this.leftpanel.SuspendLayout();
            this.grpbxPluginInfo.SuspendLayout();
            this.pnlSettings.SuspendLayout();
            this.pnlArchives.SuspendLayout();
            this.contextMenuStripArchives.SuspendLayout();
            this.panel6.SuspendLayout();
            this.pnlPlugins.SuspendLayout();
            this.contextMenuStripPlugins.SuspendLayout();
            this.panel8.SuspendLayout();
            this.SuspendLayout();
            // 
            // leftpanel
            // 
            this.leftpanel.BackColor = System.Drawing.Color.Transparent;
            this.leftpanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.leftpanel.Controls.Add(this.grpbxPluginInfo);
            this.leftpanel.Controls.Add(this.startGameControl1);
            this.leftpanel.Controls.Add(this.profilesControl1);
            this.leftpanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.leftpanel.Location = new System.Drawing.Point(0, 0);
            this.leftpanel.MinimumSize = new System.Drawing.Size(150, 2);
            this.leftpanel.Name = "leftpanel";
            this.leftpanel.Size = new System.Drawing.Size(155, 571);
            this.leftpanel.TabIndex = 20;
            // 
            // grpbxPluginInfo
            // 
            this.grpbxPluginInfo.Controls.Add(this.txtbxPluginInfo);
            this.grpbxPluginInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpbxPluginInfo.Font = new System.Drawing.Font("Monotype Corsiva", 11.25F, System.Drawing.FontStyle.Italic);
            this.grpbxPluginInfo.Location = new System.Drawing.Point(0, 96);
            this.grpbxPluginInfo.Name = "grpbxPluginInfo";
            this.grpbxPluginInfo.Size = new System.Drawing.Size(153, 473);
            this.grpbxPluginInfo.TabIndex = 15;
            this.grpbxPluginInfo.TabStop = false;
            this.grpbxPluginInfo.Text = "ПлагинИнфо";
            // 
            // txtbxPluginInfo
            // 
            this.txtbxPluginInfo.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.txtbxPluginInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtbxPluginInfo.Location = new System.Drawing.Point(3, 20);
            this.txtbxPluginInfo.Multiline = true;
            this.txtbxPluginInfo.Name = "txtbxPluginInfo";
            this.txtbxPluginInfo.ReadOnly = true;
            this.txtbxPluginInfo.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtbxPluginInfo.Size = new System.Drawing.Size(147, 450);
            this.txtbxPluginInfo.TabIndex = 0;
            // 
            // splitter1
            // 
            this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitter1.Location = new System.Drawing.Point(155, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 571);
            this.splitter1.TabIndex = 21;
            this.splitter1.TabStop = false;
            // 
            // pnlSettings
            // 
            this.pnlSettings.BackColor = System.Drawing.Color.Transparent;
            this.pnlSettings.Controls.Add(this.spltrArchives);
            this.pnlSettings.Controls.Add(this.pnlArchives);
            this.pnlSettings.Controls.Add(this.pnlPlugins);
            this.pnlSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSettings.Location = new System.Drawing.Point(158, 0);
            this.pnlSettings.Name = "pnlSettings";
            this.pnlSettings.Size = new System.Drawing.Size(701, 571);
            this.pnlSettings.TabIndex = 22;
            // 
            // spltrArchives
            // 
            this.spltrArchives.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.spltrArchives.Location = new System.Drawing.Point(322, 0);
            this.spltrArchives.Name = "spltrArchives";
            this.spltrArchives.Size = new System.Drawing.Size(3, 571);
            this.spltrArchives.TabIndex = 11;
            this.spltrArchives.TabStop = false;
            this.spltrArchives.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.spltrArchives_SplitterMoved);
            // 
            // pnlArchives
            // 
            this.pnlArchives.Controls.Add(this.chklstbxArchives);
            this.pnlArchives.Controls.Add(this.panel6);
            this.pnlArchives.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlArchives.Location = new System.Drawing.Point(322, 0);
            this.pnlArchives.Name = "pnlArchives";
            this.pnlArchives.Size = new System.Drawing.Size(379, 571);
            this.pnlArchives.TabIndex = 13;
            // 
            // chklstbxArchives
            // 
            this.chklstbxArchives.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.chklstbxArchives.BackgroundImageTiled = true;
            this.chklstbxArchives.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.chklstbxArchives.CheckBoxes = true;
            this.chklstbxArchives.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3});
            this.chklstbxArchives.ContextMenuStrip = this.contextMenuStripArchives;
            this.chklstbxArchives.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chklstbxArchives.Font = new System.Drawing.Font("Monotype Corsiva", 11.25F, System.Drawing.FontStyle.Italic);
            this.chklstbxArchives.FullRowSelect = true;
            this.chklstbxArchives.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.chklstbxArchives.Location = new System.Drawing.Point(0, 0);
            this.chklstbxArchives.Name = "chklstbxArchives";
            this.chklstbxArchives.ShowItemToolTips = true;
            this.chklstbxArchives.Size = new System.Drawing.Size(379, 523);
            this.chklstbxArchives.TabIndex = 3;
            this.chklstbxArchives.UseCompatibleStateImageBehavior = false;
            this.chklstbxArchives.View = System.Windows.Forms.View.Details;
            this.chklstbxArchives.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.chklstbxArchives_ItemChecked);
            this.chklstbxArchives.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chklstbxArchives_KeyDown);
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Архивы";
            this.columnHeader3.Width = 351;
            // 
            // contextMenuStripArchives
            // 
            this.contextMenuStripArchives.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2,
            this.обновитьСписокF5ToolStripMenuItem,
            this.вNotepadToolStripMenuItem});
            this.contextMenuStripArchives.Name = "contextMenuStrip1";
            this.contextMenuStripArchives.Size = new System.Drawing.Size(196, 92);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.выбранныеToolStripMenuItem1,
            this.всеCtrlAToolStripMenuItem1});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(195, 22);
            this.toolStripMenuItem1.Text = "Чекнуть";
            // 
            // выбранныеToolStripMenuItem1
            // 
            this.выбранныеToolStripMenuItem1.Name = "выбранныеToolStripMenuItem1";
            this.выбранныеToolStripMenuItem1.Size = new System.Drawing.Size(145, 22);
            this.выбранныеToolStripMenuItem1.Text = "Выбранные";
            this.выбранныеToolStripMenuItem1.Click += new System.EventHandler(this.выбранныеToolStripMenuItem1_Click);
            // 
            // всеCtrlAToolStripMenuItem1
            // 
            this.всеCtrlAToolStripMenuItem1.Name = "всеCtrlAToolStripMenuItem1";
            this.всеCtrlAToolStripMenuItem1.Size = new System.Drawing.Size(145, 22);
            this.всеCtrlAToolStripMenuItem1.Text = "Все (Ctrl+A)";
            this.всеCtrlAToolStripMenuItem1.Click += new System.EventHandler(this.всеCtrlAToolStripMenuItem1_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.выбранныеToolStripMenuItem,
            this.всеToolStripMenuItem5});
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(195, 22);
            this.toolStripMenuItem2.Text = "Анчекнуть";
            // 
            // выбранныеToolStripMenuItem
            // 
            this.выбранныеToolStripMenuItem.Name = "выбранныеToolStripMenuItem";
            this.выбранныеToolStripMenuItem.Size = new System.Drawing.Size(143, 22);
            this.выбранныеToolStripMenuItem.Text = "Выбранные";
            this.выбранныеToolStripMenuItem.Click += new System.EventHandler(this.выбранныеToolStripMenuItem_Click);
            // 
            // всеToolStripMenuItem5
            // 
            this.всеToolStripMenuItem5.Name = "всеToolStripMenuItem5";
            this.всеToolStripMenuItem5.Size = new System.Drawing.Size(143, 22);
            this.всеToolStripMenuItem5.Text = "Все";
            this.всеToolStripMenuItem5.Click += new System.EventHandler(this.всеToolStripMenuItem5_Click);
            // 
            // обновитьСписокF5ToolStripMenuItem
            // 
            this.обновитьСписокF5ToolStripMenuItem.Name = "обновитьСписокF5ToolStripMenuItem";
            this.обновитьСписокF5ToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.обновитьСписокF5ToolStripMenuItem.Text = "Обновить список (F5)";
            this.обновитьСписокF5ToolStripMenuItem.Click += new System.EventHandler(this.обновитьСписокF5ToolStripMenuItem_Click);
            // 
            // вNotepadToolStripMenuItem
            // 
            this.вNotepadToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.всеToolStripMenuItem1,
            this.чекнутыеToolStripMenuItem1});
            this.вNotepadToolStripMenuItem.Name = "вNotepadToolStripMenuItem";
            this.вNotepadToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.вNotepadToolStripMenuItem.Text = "В Notepad";
            // 
            // всеToolStripMenuItem1
            // 
            this.всеToolStripMenuItem1.Name = "всеToolStripMenuItem1";
            this.всеToolStripMenuItem1.Size = new System.Drawing.Size(136, 22);
            this.всеToolStripMenuItem1.Text = "Все";
            this.всеToolStripMenuItem1.Click += new System.EventHandler(this.всеToolStripMenuItem1_Click);
            // 
            // чекнутыеToolStripMenuItem1
            // 
            this.чекнутыеToolStripMenuItem1.Name = "чекнутыеToolStripMenuItem1";
            this.чекнутыеToolStripMenuItem1.Size = new System.Drawing.Size(136, 22);
            this.чекнутыеToolStripMenuItem1.Text = "Чекнутые";
            this.чекнутыеToolStripMenuItem1.Click += new System.EventHandler(this.чекнутыеToolStripMenuItem1_Click);
            // 
            // panel6
            // 
            this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel6.Controls.Add(this.chkbxDisableArchSettings);
            this.panel6.Controls.Add(this.btnCutArchNames);
            this.panel6.Controls.Add(this.lblArchiveLength);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel6.Location = new System.Drawing.Point(0, 523);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(379, 48);
            this.panel6.TabIndex = 4;
            // 
            // chkbxDisableArchSettings
            // 
            this.chkbxDisableArchSettings.AutoSize = true;
            this.chkbxDisableArchSettings.Location = new System.Drawing.Point(3, 29);
            this.chkbxDisableArchSettings.Name = "chkbxDisableArchSettings";
            this.chkbxDisableArchSettings.Size = new System.Drawing.Size(154, 17);
            this.chkbxDisableArchSettings.TabIndex = 2;
            this.chkbxDisableArchSettings.Text = "Оставить без изменений";
            this.chkbxDisableArchSettings.UseVisualStyleBackColor = true;
            this.chkbxDisableArchSettings.CheckedChanged += new System.EventHandler(this.chkbxDisableArchSettings_CheckedChanged);
            // 
            // btnCutArchNames
            // 
            this.btnCutArchNames.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCutArchNames.AutoSize = true;
            this.btnCutArchNames.Font = new System.Drawing.Font("Monotype Corsiva", 11.25F, System.Drawing.FontStyle.Italic);
            this.btnCutArchNames.Image = global::Launcher.Properties.Resources.cut_24;
            this.btnCutArchNames.Location = new System.Drawing.Point(344, 3);
            this.btnCutArchNames.Name = "btnCutArchNames";
            this.btnCutArchNames.Size = new System.Drawing.Size(30, 30);
            this.btnCutArchNames.TabIndex = 1;
            this.toolTip1.SetToolTip(this.btnCutArchNames, "Укоротить имена выделенных");
            this.btnCutArchNames.UseVisualStyleBackColor = true;
            this.btnCutArchNames.Click += new System.EventHandler(this.btnCutArchivesNames_Click);
            // 
            // lblArchiveLength
            // 
            this.lblArchiveLength.AutoSize = true;
            this.lblArchiveLength.BackColor = System.Drawing.Color.Transparent;
            this.lblArchiveLength.Font = new System.Drawing.Font("Monotype Corsiva", 11.25F, System.Drawing.FontStyle.Italic);
            this.lblArchiveLength.Location = new System.Drawing.Point(3, 3);
            this.lblArchiveLength.Name = "lblArchiveLength";
            this.lblArchiveLength.Size = new System.Drawing.Size(93, 17);
            this.lblArchiveLength.TabIndex = 0;
            this.lblArchiveLength.Text = "Длина строки:";
            // 
            // pnlPlugins
            // 
            this.pnlPlugins.Controls.Add(this.chklstbxPlugins);
            this.pnlPlugins.Controls.Add(this.panel8);
            this.pnlPlugins.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlPlugins.Location = new System.Drawing.Point(0, 0);
            this.pnlPlugins.Name = "pnlPlugins";
            this.pnlPlugins.Size = new System.Drawing.Size(322, 571);
            this.pnlPlugins.TabIndex = 12;
            // 
            // chklstbxPlugins
            // 
            this.chklstbxPlugins.Alignment = System.Windows.Forms.ListViewAlignment.Default;
            this.chklstbxPlugins.AllowDrop = true;
            this.chklstbxPlugins.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.chklstbxPlugins.BackgroundImageTiled = true;
            this.chklstbxPlugins.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.chklstbxPlugins.CheckBoxes = true;
            this.chklstbxPlugins.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4});
            this.chklstbxPlugins.ContextMenuStrip = this.contextMenuStripPlugins;
            this.chklstbxPlugins.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chklstbxPlugins.Font = new System.Drawing.Font("Monotype Corsiva", 11.25F, System.Drawing.FontStyle.Italic);
            this.chklstbxPlugins.FullRowSelect = true;
            this.chklstbxPlugins.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.chklstbxPlugins.HideSelection = false;
            this.chklstbxPlugins.Location = new System.Drawing.Point(0, 0);
            this.chklstbxPlugins.Name = "chklstbxPlugins";
            this.chklstbxPlugins.OwnerDraw = true;
            this.chklstbxPlugins.ShowGroups = false;
            this.chklstbxPlugins.ShowItemToolTips = true;
            this.chklstbxPlugins.Size = new System.Drawing.Size(322, 523);
            this.chklstbxPlugins.TabIndex = 5;
            this.chklstbxPlugins.UseCompatibleStateImageBehavior = false;
            this.chklstbxPlugins.View = System.Windows.Forms.View.Details;
            this.chklstbxPlugins.DragEnter += new System.Windows.Forms.DragEventHandler(this.chklstbxPlugins_DragEnter);
            this.chklstbxPlugins.DragDrop += new System.Windows.Forms.DragEventHandler(this.chklstbxPlugins_DragDrop);
            this.chklstbxPlugins.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.chklstbxPlugins_ItemChecked);
            this.chklstbxPlugins.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.chklstbxPlugins_DrawItem);
            this.chklstbxPlugins.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chklstbxPlugins_KeyDown);
            this.chklstbxPlugins.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.chklstbxPlugins_PreviewKeyDown);
            this.chklstbxPlugins.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chklstbxPlugins_MouseMove);
            this.chklstbxPlugins.MouseLeave += new System.EventHandler(this.chklstbxPlugins_MouseLeave);
            this.chklstbxPlugins.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.chklstbxPlugins_DrawColumnHeader);
            this.chklstbxPlugins.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chklstbxPlugins_KeyUp);
            this.chklstbxPlugins.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.chklstbxPlugins_ItemDrag);
            this.chklstbxPlugins.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chklstbxPlugins_MouseDown);
            this.chklstbxPlugins.Click += new System.EventHandler(this.chklstbxPlugins_Click);
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Плагины";
            this.columnHeader4.Width = 318;
            // 
            // contextMenuStripPlugins
            // 
            this.contextMenuStripPlugins.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.выделитьВсеToolStripMenuItem,
            this.снятьВыделениеСоВсехToolStripMenuItem,
            this.обновитьСписокФайловToolStripMenuItem,
            this.toolStripMenuItem5,
            this.переместитьВГруппуToolStripMenuItem,
            this.переместитьВКонецСпискаВыделенныеToolStripMenuItem,
            this.инвертироватьВыделениеToolStripMenuItem,
            this.toolStripMenuItem3,
            this.расставитьПлагиныПоСохранениюToolStripMenuItem,
            this.экспортироватьПараметрыПлагиновВДругиеПрофилиToolStripMenuItem,
            this.tsmiMainProfile,
            this.списокПлагиновВNotepadToolStripMenuItem,
            this.toolStripMenuItem4,
            this.oblivionModManagerConflictReportToolStripMenuItem,
            this.oblivionModManagerOldConflictDetectorToolStripMenuItem});
            this.contextMenuStripPlugins.Name = "contextMenuStrip1";
            this.contextMenuStripPlugins.Size = new System.Drawing.Size(398, 286);
            // 
            // выделитьВсеToolStripMenuItem
            // 
            this.выделитьВсеToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.выделенныеToolStripMenuItem,
            this.всеCtrlAToolStripMenuItem});
            this.выделитьВсеToolStripMenuItem.Name = "выделитьВсеToolStripMenuItem";
            this.выделитьВсеToolStripMenuItem.Size = new System.Drawing.Size(397, 22);
            this.выделитьВсеToolStripMenuItem.Text = "Чекнуть";
            // 
            // выделенныеToolStripMenuItem
            // 
            this.выделенныеToolStripMenuItem.Name = "выделенныеToolStripMenuItem";
            this.выделенныеToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.выделенныеToolStripMenuItem.Text = "Выделенные";
            this.выделенныеToolStripMenuItem.Click += new System.EventHandler(this.выделенныеToolStripMenuItem_Click);
            // 
            // всеCtrlAToolStripMenuItem
            // 
            this.всеCtrlAToolStripMenuItem.Name = "всеCtrlAToolStripMenuItem";
            this.всеCtrlAToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.всеCtrlAToolStripMenuItem.Text = "Все (Ctrl+A)";
            this.всеCtrlAToolStripMenuItem.Click += new System.EventHandler(this.всеCtrlAToolStripMenuItem_Click);
            // 
            // снятьВыделениеСоВсехToolStripMenuItem
            // 
            this.снятьВыделениеСоВсехToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.выделенныеToolStripMenuItem1,
            this.всеToolStripMenuItem4});
            this.снятьВыделениеСоВсехToolStripMenuItem.Name = "снятьВыделениеСоВсехToolStripMenuItem";
            this.снятьВыделениеСоВсехToolStripMenuItem.Size = new System.Drawing.Size(397, 22);
            this.снятьВыделениеСоВсехToolStripMenuItem.Text = "Анчекнуть";
            // 
            // выделенныеToolStripMenuItem1
            // 
            this.выделенныеToolStripMenuItem1.Name = "выделенныеToolStripMenuItem1";
            this.выделенныеToolStripMenuItem1.Size = new System.Drawing.Size(150, 22);
            this.выделенныеToolStripMenuItem1.Text = "Выделенные";
            this.выделенныеToolStripMenuItem1.Click += new System.EventHandler(this.выделенныеToolStripMenuItem1_Click);
            // 
            // всеToolStripMenuItem4
            // 
            this.всеToolStripMenuItem4.Name = "всеToolStripMenuItem4";
            this.всеToolStripMenuItem4.Size = new System.Drawing.Size(150, 22);
            this.всеToolStripMenuItem4.Text = "Все";
            this.всеToolStripMenuItem4.Click += new System.EventHandler(this.всеToolStripMenuItem4_Click);
            // 
            // обновитьСписокФайловToolStripMenuItem
            // 
            this.обновитьСписокФайловToolStripMenuItem.Name = "обновитьСписокФайловToolStripMenuItem";
            this.обновитьСписокФайловToolStripMenuItem.Size = new System.Drawing.Size(397, 22);
            this.обновитьСписокФайловToolStripMenuItem.Text = "Обновить список (F5)";
            this.обновитьСписокФайловToolStripMenuItem.Click += new System.EventHandler(this.обновитьСписокФайловToolStripMenuItem_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(394, 6);
            // 
            // переместитьВГруппуToolStripMenuItem
            // 
            this.переместитьВГруппуToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.выделенныеToolStripMenuItem2,
            this.всеToolStripMenuItem6});
            this.переместитьВГруппуToolStripMenuItem.Name = "переместитьВГруппуToolStripMenuItem";
            this.переместитьВГруппуToolStripMenuItem.Size = new System.Drawing.Size(397, 22);
            this.переместитьВГруппуToolStripMenuItem.Text = "Переместить в группу...";
            // 
            // выделенныеToolStripMenuItem2
            // 
            this.выделенныеToolStripMenuItem2.Name = "выделенныеToolStripMenuItem2";
            this.выделенныеToolStripMenuItem2.Size = new System.Drawing.Size(150, 22);
            this.выделенныеToolStripMenuItem2.Text = "Выделенные";
            this.выделенныеToolStripMenuItem2.Click += new System.EventHandler(this.выделенныеToolStripMenuItem2_Click);
            // 
            // всеToolStripMenuItem6
            // 
            this.всеToolStripMenuItem6.Name = "всеToolStripMenuItem6";
            this.всеToolStripMenuItem6.Size = new System.Drawing.Size(150, 22);
            this.всеToolStripMenuItem6.Text = "Все";
            this.всеToolStripMenuItem6.Click += new System.EventHandler(this.всеToolStripMenuItem6_Click);
            // 
            // переместитьВКонецСпискаВыделенныеToolStripMenuItem
            // 
            this.переместитьВКонецСпискаВыделенныеToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.вНачалоСпискаToolStripMenuItem,
            this.вКонецСпискаToolStripMenuItem});
            this.переместитьВКонецСпискаВыделенныеToolStripMenuItem.Name = "переместитьВКонецСпискаВыделенныеToolStripMenuItem";
            this.переместитьВКонецСпискаВыделенныеToolStripMenuItem.Size = new System.Drawing.Size(397, 22);
            this.переместитьВКонецСпискаВыделенныеToolStripMenuItem.Text = "Переместить выделенные";
            // 
            // вНачалоСпискаToolStripMenuItem
            // 
            this.вНачалоСпискаToolStripMenuItem.Name = "вНачалоСпискаToolStripMenuItem";
            this.вНачалоСпискаToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.вНачалоСпискаToolStripMenuItem.Text = "В начало списка";
            this.вНачалоСпискаToolStripMenuItem.Click += new System.EventHandler(this.вНачалоСпискаToolStripMenuItem_Click);
            // 
            // вКонецСпискаToolStripMenuItem
            // 
            this.вКонецСпискаToolStripMenuItem.Name = "вКонецСпискаToolStripMenuItem";
            this.вКонецСпискаToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.вКонецСпискаToolStripMenuItem.Text = "В конец списка";
            this.вКонецСпискаToolStripMenuItem.Click += new System.EventHandler(this.вКонецСпискаToolStripMenuItem_Click);
            // 
            // инвертироватьВыделениеToolStripMenuItem
            // 
            this.инвертироватьВыделениеToolStripMenuItem.Name = "инвертироватьВыделениеToolStripMenuItem";
            this.инвертироватьВыделениеToolStripMenuItem.Size = new System.Drawing.Size(397, 22);
            this.инвертироватьВыделениеToolStripMenuItem.Text = "Инвертировать выделение";
            this.инвертироватьВыделениеToolStripMenuItem.Click += new System.EventHandler(this.инвертироватьВыделениеToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(394, 6);
            // 
            // расставитьПлагиныПоСохранениюToolStripMenuItem
            // 
            this.расставитьПлагиныПоСохранениюToolStripMenuItem.Name = "расставитьПлагиныПоСохранениюToolStripMenuItem";
            this.расставитьПлагиныПоСохранениюToolStripMenuItem.Size = new System.Drawing.Size(397, 22);
            this.расставитьПлагиныПоСохранениюToolStripMenuItem.Text = "Расставить плагины по сохранению...";
            this.расставитьПлагиныПоСохранениюToolStripMenuItem.Click += new System.EventHandler(this.расставитьПлагиныПоСохранениюToolStripMenuItem_Click);
            // 
            // экспортироватьПараметрыПлагиновВДругиеПрофилиToolStripMenuItem
            // 
            this.экспортироватьПараметрыПлагиновВДругиеПрофилиToolStripMenuItem.Name = "экспортироватьПараметрыПлагиновВДругиеПрофилиToolStripMenuItem";
            this.экспортироватьПараметрыПлагиновВДругиеПрофилиToolStripMenuItem.Size = new System.Drawing.Size(397, 22);
            this.экспортироватьПараметрыПлагиновВДругиеПрофилиToolStripMenuItem.Text = "Экспортировать параметры плагинов в другие профили";
            this.экспортироватьПараметрыПлагиновВДругиеПрофилиToolStripMenuItem.Click += new System.EventHandler(this.экспортироватьПараметрыПлагиновВДругиеПрофилиToolStripMenuItem_Click);
            // 
            // tsmiMainProfile
            // 
            this.tsmiMainProfile.Name = "tsmiMainProfile";
            this.tsmiMainProfile.Size = new System.Drawing.Size(397, 22);
            this.tsmiMainProfile.Text = "Применять параметры плагинов текущего профиля для всех";
            this.tsmiMainProfile.ToolTipText = "При изменении параметров плагинов текущего профиля, они применяются для остальных" +
                " профилей";
            this.tsmiMainProfile.Visible = false;
            this.tsmiMainProfile.Click += new System.EventHandler(this.применятьПараметрыПрофиляДляВсехToolStripMenuItem_Click);
            // 
            // списокПлагиновВNotepadToolStripMenuItem
            // 
            this.списокПлагиновВNotepadToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.всеToolStripMenuItem,
            this.чекнутыеToolStripMenuItem});
            this.списокПлагиновВNotepadToolStripMenuItem.Name = "списокПлагиновВNotepadToolStripMenuItem";
            this.списокПлагиновВNotepadToolStripMenuItem.Size = new System.Drawing.Size(397, 22);
            this.списокПлагиновВNotepadToolStripMenuItem.Text = "В Notepad";
            // 
            // всеToolStripMenuItem
            // 
            this.всеToolStripMenuItem.Name = "всеToolStripMenuItem";
            this.всеToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.всеToolStripMenuItem.Text = "Все";
            this.всеToolStripMenuItem.Click += new System.EventHandler(this.всеToolStripMenuItem_Click);
            // 
            // чекнутыеToolStripMenuItem
            // 
            this.чекнутыеToolStripMenuItem.Name = "чекнутыеToolStripMenuItem";
            this.чекнутыеToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.чекнутыеToolStripMenuItem.Text = "Чекнутые";
            this.чекнутыеToolStripMenuItem.Click += new System.EventHandler(this.чекнутыеToolStripMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(394, 6);
            // 
            // oblivionModManagerConflictReportToolStripMenuItem
            // 
            this.oblivionModManagerConflictReportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.всеToolStripMenuItem2,
            this.чекнутыеToolStripMenuItem2});
            this.oblivionModManagerConflictReportToolStripMenuItem.Name = "oblivionModManagerConflictReportToolStripMenuItem";
            this.oblivionModManagerConflictReportToolStripMenuItem.Size = new System.Drawing.Size(397, 22);
            this.oblivionModManagerConflictReportToolStripMenuItem.Text = "Oblivion Mod Manager New Conflict Detector";
            // 
            // всеToolStripMenuItem2
            // 
            this.всеToolStripMenuItem2.Name = "всеToolStripMenuItem2";
            this.всеToolStripMenuItem2.Size = new System.Drawing.Size(136, 22);
            this.всеToolStripMenuItem2.Text = "Все";
            this.всеToolStripMenuItem2.Click += new System.EventHandler(this.всеToolStripMenuItem2_Click);
            // 
            // чекнутыеToolStripMenuItem2
            // 
            this.чекнутыеToolStripMenuItem2.Name = "чекнутыеToolStripMenuItem2";
            this.чекнутыеToolStripMenuItem2.Size = new System.Drawing.Size(136, 22);
            this.чекнутыеToolStripMenuItem2.Text = "Чекнутые";
            this.чекнутыеToolStripMenuItem2.Click += new System.EventHandler(this.чекнутыеToolStripMenuItem2_Click);
            // 
            // oblivionModManagerOldConflictDetectorToolStripMenuItem
            // 
            this.oblivionModManagerOldConflictDetectorToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.всеToolStripMenuItem3,
            this.чекнутыеToolStripMenuItem3});
            this.oblivionModManagerOldConflictDetectorToolStripMenuItem.Name = "oblivionModManagerOldConflictDetectorToolStripMenuItem";
            this.oblivionModManagerOldConflictDetectorToolStripMenuItem.Size = new System.Drawing.Size(397, 22);
            this.oblivionModManagerOldConflictDetectorToolStripMenuItem.Text = "Oblivion Mod Manager Old Conflict Detector";
            // 
            // всеToolStripMenuItem3
            // 
            this.всеToolStripMenuItem3.Name = "всеToolStripMenuItem3";
            this.всеToolStripMenuItem3.Size = new System.Drawing.Size(136, 22);
            this.всеToolStripMenuItem3.Text = "Все";
            this.всеToolStripMenuItem3.Click += new System.EventHandler(this.всеToolStripMenuItem3_Click);
            // 
            // чекнутыеToolStripMenuItem3
            // 
            this.чекнутыеToolStripMenuItem3.Name = "чекнутыеToolStripMenuItem3";
            this.чекнутыеToolStripMenuItem3.Size = new System.Drawing.Size(136, 22);
            this.чекнутыеToolStripMenuItem3.Text = "Чекнутые";
            this.чекнутыеToolStripMenuItem3.Click += new System.EventHandler(this.чекнутыеToolStripMenuItem3_Click);
            // 
            // panel8
            // 
            this.panel8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel8.Controls.Add(this.btnAcceptNow);
            this.panel8.Controls.Add(this.chkbxDisablePluginsSettings);
            this.panel8.Controls.Add(this.lblMainProfile);
            this.panel8.Controls.Add(this.lblMainProfileLink);
            this.panel8.Controls.Add(this.btnCheckBySave);
            this.panel8.Controls.Add(this.btnDownPlugins);
            this.panel8.Controls.Add(this.btnUpPlugins);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel8.Location = new System.Drawing.Point(0, 523);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(322, 48);
            this.panel8.TabIndex = 6;
            // 
            // btnAcceptNow
            // 
            this.btnAcceptNow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAcceptNow.AutoSize = true;
            this.btnAcceptNow.Font = new System.Drawing.Font("Monotype Corsiva", 11.25F, System.Drawing.FontStyle.Italic);
            this.btnAcceptNow.Image = global::Launcher.Properties.Resources.tick_green;
            this.btnAcceptNow.Location = new System.Drawing.Point(248, 3);
            this.btnAcceptNow.Name = "btnAcceptNow";
            this.btnAcceptNow.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnAcceptNow.Size = new System.Drawing.Size(30, 30);
            this.btnAcceptNow.TabIndex = 9;
            this.toolTip1.SetToolTip(this.btnAcceptNow, "Применить настройки плагинов...");
            this.btnAcceptNow.UseVisualStyleBackColor = true;
            this.btnAcceptNow.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // chkbxDisablePluginsSettings
            // 
            this.chkbxDisablePluginsSettings.AutoSize = true;
            this.chkbxDisablePluginsSettings.Location = new System.Drawing.Point(2, 29);
            this.chkbxDisablePluginsSettings.Name = "chkbxDisablePluginsSettings";
            this.chkbxDisablePluginsSettings.Size = new System.Drawing.Size(154, 17);
            this.chkbxDisablePluginsSettings.TabIndex = 8;
            this.chkbxDisablePluginsSettings.Text = "Оставить без изменений";
            this.chkbxDisablePluginsSettings.UseVisualStyleBackColor = true;
            this.chkbxDisablePluginsSettings.CheckedChanged += new System.EventHandler(this.chkbxDisablePluginsSettings_CheckedChanged);
            // 
            // lblMainProfile
            // 
            this.lblMainProfile.AutoSize = true;
            this.lblMainProfile.Location = new System.Drawing.Point(110, 30);
            this.lblMainProfile.Name = "lblMainProfile";
            this.lblMainProfile.Size = new System.Drawing.Size(0, 13);
            this.lblMainProfile.TabIndex = 7;
            this.lblMainProfile.Visible = false;
            // 
            // lblMainProfileLink
            // 
            this.lblMainProfileLink.AutoSize = true;
            this.lblMainProfileLink.Location = new System.Drawing.Point(3, 30);
            this.lblMainProfileLink.Name = "lblMainProfileLink";
            this.lblMainProfileLink.Size = new System.Drawing.Size(101, 13);
            this.lblMainProfileLink.TabIndex = 6;
            this.lblMainProfileLink.TabStop = true;
            this.lblMainProfileLink.Text = "Главный профиль:";
            this.toolTip1.SetToolTip(this.lblMainProfileLink, "Применять параметры плагинов текущего профиля для всех");
            this.lblMainProfileLink.Visible = false;
            this.lblMainProfileLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblMainProfileLink_LinkClicked);
            // 
            // btnCheckBySave
            // 
            this.btnCheckBySave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCheckBySave.AutoSize = true;
            this.btnCheckBySave.Font = new System.Drawing.Font("Monotype Corsiva", 11.25F, System.Drawing.FontStyle.Italic);
            this.btnCheckBySave.Image = global::Launcher.Properties.Resources.export_24_hot;
            this.btnCheckBySave.Location = new System.Drawing.Point(284, 3);
            this.btnCheckBySave.Name = "btnCheckBySave";
            this.btnCheckBySave.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnCheckBySave.Size = new System.Drawing.Size(30, 30);
            this.btnCheckBySave.TabIndex = 5;
            this.toolTip1.SetToolTip(this.btnCheckBySave, "Расставить плагины по сохранению...");
            this.btnCheckBySave.UseVisualStyleBackColor = true;
            this.btnCheckBySave.Click += new System.EventHandler(this.btnCheckBySave_Click);
            // 
            // btnDownPlugins
            // 
            this.btnDownPlugins.AutoSize = true;
            this.btnDownPlugins.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDownPlugins.BackgroundImage")));
            this.btnDownPlugins.Image = ((System.Drawing.Image)(resources.GetObject("btnDownPlugins.Image")));
            this.btnDownPlugins.Location = new System.Drawing.Point(31, 5);
            this.btnDownPlugins.Name = "btnDownPlugins";
            this.btnDownPlugins.Size = new System.Drawing.Size(22, 22);
            this.btnDownPlugins.TabIndex = 4;
            this.toolTip1.SetToolTip(this.btnDownPlugins, "Переместить плагин вниз");
            this.btnDownPlugins.UseVisualStyleBackColor = true;
            this.btnDownPlugins.Click += new System.EventHandler(this.btnDownPlugin_Click);
            // 
            // btnUpPlugins
            // 
            this.btnUpPlugins.AutoSize = true;
            this.btnUpPlugins.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnUpPlugins.BackgroundImage")));
            this.btnUpPlugins.Image = ((System.Drawing.Image)(resources.GetObject("btnUpPlugins.Image")));
            this.btnUpPlugins.Location = new System.Drawing.Point(3, 5);
            this.btnUpPlugins.Name = "btnUpPlugins";
            this.btnUpPlugins.Size = new System.Drawing.Size(22, 22);
            this.btnUpPlugins.TabIndex = 3;
            this.toolTip1.SetToolTip(this.btnUpPlugins, "Переместить плагин вверх");
            this.btnUpPlugins.UseVisualStyleBackColor = true;
            this.btnUpPlugins.Click += new System.EventHandler(this.btnUpPlugin_Click);
            // 
            // openSaveFilesDialog
            // 
            this.openSaveFilesDialog.FileName = "openFileDialog1";
            this.openSaveFilesDialog.Multiselect = true;
            // 
            // startGameControl1
            // 
            this.startGameControl1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.startGameControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.startGameControl1.Location = new System.Drawing.Point(0, 49);
            this.startGameControl1.Name = "startGameControl1";
            this.startGameControl1.Size = new System.Drawing.Size(153, 47);
            this.startGameControl1.TabIndex = 17;
            // 
            // profilesControl1
            // 
            this.profilesControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.profilesControl1.Location = new System.Drawing.Point(0, 0);
            this.profilesControl1.Name = "profilesControl1";
            this.profilesControl1.Size = new System.Drawing.Size(153, 49);
            this.profilesControl1.TabIndex = 16;
            // 
            // MainControlPlugins
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlSettings);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.leftpanel);
            this.Name = "MainControlPlugins";
            this.Size = new System.Drawing.Size(859, 571);
            this.leftpanel.ResumeLayout(false);
            this.grpbxPluginInfo.ResumeLayout(false);
            this.grpbxPluginInfo.PerformLayout();
            this.pnlSettings.ResumeLayout(false);
            this.pnlArchives.ResumeLayout(false);
            this.contextMenuStripArchives.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.pnlPlugins.ResumeLayout(false);
            this.contextMenuStripPlugins.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Cleared by SelectOrCheckItemsForItem while a member's change is passed up to its header,
        /// so the header's own resulting change does not push its state back down onto every
        /// member.
        /// </summary>
        private bool IsNeedCheckOrSelectItemsInGroup = true;
        /// <summary>
        /// Backing field for m_IsMain, written through the property by GetMainProfile and
        /// SetMainProfile.
        /// </summary>
        private bool _m_IsMain;
        private bool m_IsMain
        {
            get { return _m_IsMain; }
            set
            {
                _m_IsMain = value;
                // The stored MainProfile option is read at the moment of the set, so the plugin
                // checkboxes follow the flag only while some main profile is recorded; with the
                // option empty the flag changes and CheckBoxes keeps its state.
                if (Functions.XMLGetMainOptionsValue("MainProfile") != "")
                    chklstbxPlugins.CheckBoxes = _m_IsMain;
            }
        }
        /// <summary>
        /// ISShowProfiles false hides and disables the profile picker and the start control,
        /// leaving only the lists and info box. The steps run in this order: build controls, apply
        /// skin and font, fill the profile picker, load the current profile, then restore the
        /// plugin panel width.
        /// </summary>
        public MainControlPlugins(bool ISShowProfiles)
        {
            // Kept false through construction so that checks set while the lists are built and
            // loaded are not written back to the profile.
            bCanSave = false;
            InitializeComponent();
            if (ISShowProfiles == false)
            {
                profilesControl1.Visible = false;
                profilesControl1.Enabled = false;
                startGameControl1.Visible = false;
                startGameControl1.Enabled = false;
            }
            Functions.SetSkin(this);
            Functions.SetFont(this);
            FillProfileList();
            bCanSave = false;
            // Loads both lists for Main.Profile; LoadProfile turns bCanSave back on at its end,
            // and the line after the width is restored does the same.
            ProfileChanged();
            // Falls back to 320 pixels when the PluginsPanelWidth option is missing or not an
            // integer: int.Parse throws and the empty catch keeps the default.
            // spltrArchives_SplitterMoved is what writes this option.
            int w = 320;
            try
            {
                w = int.Parse(
                    Functions.XMLGetMainOptionsValue("PluginsPanelWidth"));
            }
            catch { }
            this.pnlPlugins.Width = w;
            bCanSave = true;

            // With the RunGameAtEnter option set to "1", pressing Enter on the main form clicks
            // the start game button.
            if (Functions.XMLGetMainOptionsValue("RunGameAtEnter").Equals("1"))
                Main.MainForm.AcceptButton = this.startGameControl1.btnStartGame;
        }
        #region Main

        #region Main

        /// <summary>
        /// Only clears m_IsMain; through its setter this also turns the plugin checkboxes off while
        /// a main profile is stored in the options. Any exception is logged.
        /// </summary>
        public void GetMainProfile()
        {
            try
            {
                m_IsMain = false;
                
            }
            catch (Exception ex)
            { Log.Write("GetMainProfile error: " + ex.Message); }
        }

        /// <summary>
        /// Exposes the left panel to the host. The setter only swaps the field; it does not move or
        /// replace the control already on screen.
        /// </summary>
        public System.Windows.Forms.Panel leftpanel_
        {
            get
            {
                return this.leftpanel;
            }
            set
            {
                this.leftpanel = value;
            }
        }
        /// <summary>
        /// Same for the central panel that holds the plugin and archive lists.
        /// </summary>
        public System.Windows.Forms.Panel CenterPanel
        {
            get
            {
                return this.pnlSettings;
            }
            set
            {
                this.pnlSettings = value;
            }
        }
        /// <summary>
        /// Docks the profile delete button and resizes profilesControl1 so the button has room.
        /// Going from any other dock to Top or Bottom adds one button height, and going from Top or
        /// Bottom to Left or Right removes it; Fill and None as the new value change only the dock.
        /// For example, a 49 pixel control with a 23 pixel button grows to 72 when the button moves
        /// from Left to Bottom, and shrinks back to 49 when it returns to Left.
        /// </summary>
        public System.Windows.Forms.DockStyle DeleteProfileDockStyle
        {
            get
            {
                return this.profilesControl1.DeleteProfilebtn.Dock;
            }
            set
            {
                if(value == System.Windows.Forms.DockStyle.Top || value == System.Windows.Forms.DockStyle.Bottom)
                {
                    if (this.profilesControl1.DeleteProfilebtn.Dock != System.Windows.Forms.DockStyle.Bottom && this.profilesControl1.DeleteProfilebtn.Dock != System.Windows.Forms.DockStyle.Top)
                        this.profilesControl1.Height = this.profilesControl1.Height + this.profilesControl1.DeleteProfilebtn.Height;
                }
                if (value == System.Windows.Forms.DockStyle.Left || value == System.Windows.Forms.DockStyle.Right)
                {
                    if (this.profilesControl1.DeleteProfilebtn.Dock == System.Windows.Forms.DockStyle.Bottom || this.profilesControl1.DeleteProfilebtn.Dock == System.Windows.Forms.DockStyle.Top)
                        this.profilesControl1.Height = this.profilesControl1.Height - this.profilesControl1.DeleteProfilebtn.Height;
                }
                this.profilesControl1.DeleteProfilebtn.Dock = value;
            }
        }
        public void FillProfileList()
        {
            profilesControl1.FillProfileList();
        }
        /// <summary>
        /// Lowest and highest item index seen by chklstbxPlugins_DrawItem. They start at opposite
        /// extremes so the first drawn item sets both, and after that they only widen.
        /// </summary>
        private int FirstVisibleIndex = Int32.MaxValue;
        private int LastVisibleIndex = -1;
        /// <summary>
        /// Empties both lists without touching the stored profile; callers reload right after.
        /// </summary>
        private void ClearControl()
        {
            chklstbxPlugins.Items.Clear();
            chklstbxArchives.Items.Clear();
        }
        /// <summary>
        /// Called when the active profile changes. With no profile selected (an empty Main.Profile)
        /// both lists stay empty.
        /// </summary>
        public void ProfileChanged()
        {
            ClearControl();
            if (Main.Profile.Equals("")) return;
            LoadProfile();
        }

        /// <summary>
        /// Only adds missing configured group headers to the plugin list; it writes nothing to the
        /// profile itself.
        /// </summary>
        private void SavePluginsGroups()
        {
            try
            {
                AddAllPluginsGroups();
            }
            catch (Exception ex)
            {
                Log.Write("SavePluginsGroups error: " + ex.Message);
            }
        }

        /// <summary>
        /// Copies chosen save files into the profile's own folder under OblivionOptions.SavesPath.
        /// With IsAsk true the user must first agree, since the prompt says the profile folder is
        /// empty; with false the file dialog opens straight away. Each file is copied on its own,
        /// so one failure does not stop the rest.
        /// </summary>
        private void CopyAnotherSaveFiles(bool IsAsk)
        {
            try
            {
                if (IsAsk)
                {
                    DialogResult d = MessageBox.Show(this,
                        "Папка профиля \"" + Main.Profile + "\" не содержит файлов." + Environment.NewLine +
                        "Хотите скопировать файлы из другой папки?" + Environment.NewLine +
                        "Вы сможете сделать это в любое время выбрав \"Профиль>Скопировать файлы\" в главном меню.",
                        "", MessageBoxButtons.YesNo);
                    if (d != DialogResult.Yes)
                        return;
                }



                // Directory.CreateDirectory returns without error when the folder already exists,
                // so one call makes sure the target is there before copying.
                System.IO.Directory.CreateDirectory(OblivionOptions.SavesPath + Main.Profile + "\\");

                this.openSaveFilesDialog.Title="Выберите файлы сохранений Обливиона";
                openSaveFilesDialog.Filter = "oblivion save files (*.ess)|*.ess";
                if (openSaveFilesDialog.ShowDialog() != DialogResult.OK)
                    return;
                string[] Files = openSaveFilesDialog.FileNames;
                if (Files.Length == 0)
                    return;
                for (int i = 0; i < Files.Length; i++)
                {
                    try
                    {
                        // File.Copy without overwrite throws when a file of that name is already
                        // in the profile folder; that file is logged and skipped.
                        System.IO.File.Copy(Files[i], OblivionOptions.SavesPath + Main.Profile + "\\" + System.IO.Path.GetFileName(Files[i]));
                    }
                    catch (Exception ex)
                    {
                        Log.Write("SaveFilesCopy error: " + ex.Message);
                        continue;
                    }

                }
            }
            catch (Exception ex)
            {
                Log.Write("CopyAnotherSaveFiles error: " + ex.Message);
            }
        }
        /// <summary>
        /// Gate for saving the lists to the profile: false while code loads or changes many items,
        /// true otherwise. SavePlugins, SaveProfile and the ItemChecked handlers check it, and
        /// AddAllPluginsGroups, both AddPluginsGroup overloads and UncheckPlugins set it to true
        /// when they finish, whatever it was before.
        /// </summary>
        private bool _bCanSave;
        public bool bCanSave
        {
            get
            {
                return _bCanSave;
            }
            set
            {
                _bCanSave = value;
            }
        }
        #endregion
        #region Files

        #region Get files
        /// <summary>
        /// Returns every file of the data folder ordered by last write time, oldest first, with a
        /// bubble sort whose outer loop repeats the adjacent-pair pass Files.Length times. Any I/O
        /// error is logged and gives null.
        /// </summary>
        private string[] GetSortedPlugins()
        {
            try
            {
                string[] Files = System.IO.Directory.GetFiles(OblivionOptions.DataPath);

                //рассортировываем по дате
                for (int i = 0; i < Files.Length; i++)
                {
                    for (int j = 1; j < Files.Length; j++)
                    {
                        // Pairs already in ascending time order stay; an older or equally old file
                        // at j is swapped in front, so files with equal times may trade places on
                        // each pass.
                        if (System.IO.File.GetLastWriteTime(Files[j]) > System.IO.File.GetLastWriteTime(Files[j - 1]))
                            continue;
                        //если сравниваемый архив старше, то меняем их местами
                        string S = Files[j];
                        Files[j] = Files[j - 1];
                        Files[j - 1] = S;
                    }
                }
                return Files;
            }
            catch (Exception ex)
            {
                Log.Write("GetSortedArchives error: " + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// All .esp files followed by all .esm files of the data folder, each part in the order
        /// Directory.GetFiles gives; null when the folder is missing or listing fails. LoadPlugins
        /// re-sorts the result by date.
        /// </summary>
        private string[] PluginsFiles
        {
            get
            {
                try
                {
                    if (!System.IO.Directory.Exists(OblivionOptions.DataPath))
                    {
                        return null;
                    }
                    string[] files = System.IO.Directory.GetFiles(OblivionOptions.DataPath, "*.esp");
                    string[] files2 = System.IO.Directory.GetFiles(OblivionOptions.DataPath, "*.esm");
                    string[] file = new string[files.Length + files2.Length];
                    System.Array.Copy(files, file, files.Length);
                    System.Array.Copy(files2, 0, file, files.Length, files2.Length);
                    return file;
                }
                catch (Exception ex)
                {
                    Log.Write("GetPluginsFiles error: " + ex.Message);
                    return null;
                }
            }
        }
        #endregion
        #region Plugins

        private void LoadPluginsGroups()
        {
        }
        private ListView _ListViewGroups = null;
        /// <summary>
        /// Lazily built list of the group header texts in chklstbxPlugins. It is not kept in step
        /// with the list: code that adds or reloads headers sets _ListViewGroups to null so the
        /// next read rebuilds it.
        /// </summary>
        private ListView ListViewGroups
        {
            get
            {
                if (_ListViewGroups == null)
                {
                    _ListViewGroups = new ListView();
                    for (int i = 0; i < this.chklstbxPlugins.Items.Count; i++)
                    {
                        if (IsItemIsGroup(this.chklstbxPlugins.Items[i]))
                            this._ListViewGroups.Items.Add(this.chklstbxPlugins.Items[i].Text);
                    }
                }

                return _ListViewGroups;
            }
        }
        /// <summary>
        /// Group names of the current headers in list order, converted out of their display form by
        /// Functions.GetGroupOutFormat.
        /// </summary>
        private string[] StringArrayGroups
        {
            get
            {
                string[] Groups = new string[ListViewGroups.Items.Count];
                for(int i=0;i<Groups.Length;i++)
                {
                    Groups[i] = Functions.GetGroupOutFormat(ListViewGroups.Items[i].Text);
                }
                return Groups;
            }
        }
        /// <summary>
        /// Rebuilds the plugin list from disk and the stored profile. Stored entries are replayed
        /// in stored order: headers come back with their color and check, and each plugin entry is
        /// matched to a file on disk and placed in its group, while stored entries without a file
        /// are dropped. Files not in the profile are then appended unchecked in date order, and
        /// ReplaceOrRenamePlugins settles members whose header came later.
        /// </summary>
        private void LoadPlugins()
        {
            try
            {
                // Drops the header cache, since every header is about to be recreated.
                _ListViewGroups = null;
                chklstbxPlugins.Items.Clear();
                // Setting Checked raises chkbxDisablePluginsSettings_CheckedChanged, which writes
                // the same value back to the profile.
                chkbxDisablePluginsSettings.Checked = Functions.XMLGetProfileValue(Main.Profile, "DisablePluginsSettings").Equals("1");
                bCanSave = false;
                string[] Files = PluginsFiles;

                // No data folder or no plugin files leaves the list empty, and bCanSave is left
                // false on this path.
                if (Files == null || Files.Length == 0)
                    return;

                // Date order comes from Functions.GetSortedFilesByDate; it fixes where unstored
                // files appear at the end.
                Files = Functions.GetSortedFilesByDate(Files, true);

                Functions.FileFormat[] InFiles = Functions.XMLCurrentProfilePlugins;
                if (InFiles != null)
                {
                    for (int i = 0; i < InFiles.Length; i++)
                    {
                        if (InFiles[i].IsGroup)
                        {
                            AddPluginsGroup(InFiles[i]);
                            // AddPluginsGroup sets bCanSave to true when it finishes, so it is
                            // cleared again to keep the rest of the load from saving.
                            bCanSave = false;
                            // The header just added is the last row, so its stored color is
                            // applied there.
                            chklstbxPlugins.Items[chklstbxPlugins.Items.Count - 1].ForeColor = InFiles[i].GroupColor;
                            continue;
                        }
                        for (int j = 0; j < Files.Length; j++)
                        {
                            string s = System.IO.Path.GetFileName(Files[j]);
                            if (s == "")
                                continue;
                            // Stored names and disk names are compared without regard to case; the
                            // first matching file is used.
                            if (!s.ToLower().Equals(InFiles[i].FileName.ToLower()))
                                continue;

                            // Blanking the matched slot marks the file as placed, so the final
                            // loop does not append it again and a later stored entry with the same
                            // name finds no file.
                            Files[j] = "";
                            int InsertIndex = -1; int ItemIndex = -1;
                            if (!InFiles[i].GroupName.Equals(""))
                            {
                                InsertIndex = Functions.ListViewIndexOf(chklstbxPlugins, Functions.GetGroupInFormat(InFiles[i].GroupName));
                                if (InsertIndex != -1)
                                {
                                    // The plugin goes in after the header's current members. For
                                    // example, a header at index 3 with two members gets the new
                                    // row at index 6, and 6 is also the index returned.
                                    ItemIndex = ListViewGroupAddItem(chklstbxPlugins.Items[InsertIndex], s);
                                }
                                else
                                {
                                    // No header with that name exists yet, for instance because
                                    // the header is stored after this member. The plugin is
                                    // appended in member form with its Tag holding the header
                                    // text; ReplaceOrRenamePlugins later records it in that group
                                    // and moves it next to the header, or turns it back into a
                                    // plain plugin when no such header exists.
                                    ItemIndex = this.chklstbxPlugins.Items.Add(Functions.GetPluginInGroupFormat(s)).Index;
                                    this.chklstbxPlugins.Items[ItemIndex].Tag = Functions.GetGroupInFormat(InFiles[i].GroupName);
                                }
                            }
                            else
                            {
                                ItemIndex = this.chklstbxPlugins.Items.Add(s).Index;
                            }
                            // A failed group insert returns -1; the entry is then left without its
                            // stored check.
                            if (ItemIndex == -1) break;

                            // Setting Checked raises chklstbxPlugins_ItemChecked, which returns
                            // unless the list has focus, and bCanSave is false here anyway.
                            chklstbxPlugins.Items[ItemIndex].Checked = InFiles[i].Checked;
                            break;
                        }
                    }
                }
                // Entries left non-empty are files on disk that the profile does not list; they go
                // to the end, unchecked, in date order.
                for (int i = 0; i < Files.Length; i++)
                {
                    if (Files[i].Equals("")) continue;
                    string s = System.IO.Path.GetFileName(Files[i]);
                    chklstbxPlugins.Items.Add(s);
                }
                ReplaceOrRenamePlugins();
                bCanSave = true;
            }
            catch (Exception ex)
            { Log.Write("LoadPlugins error: " + ex.Message); }

        }
        /// <summary>
        /// Writes the whole plugin list in display order to the current profile's plugin entries,
        /// then hides empty headers. Does nothing while bCanSave is false.
        /// </summary>
        private void SavePlugins()
        {
            try
            {
                if (!bCanSave) return;
                // Adds missing configured group headers at the top before the snapshot is taken,
                // so every configured group is stored even when it has no members.
                AddAllPluginsGroups();

                Functions.FileFormat[] Files = new Functions.FileFormat[chklstbxPlugins.Items.Count];

                for (int i = 0; i < chklstbxPlugins.Items.Count; i++)
                {
                    // Headers are stored with IsGroup true, their plain name, check and color;
                    // plugins with their plain file name and the plain name of the group their Tag
                    // names, or an empty group name.
                    if (IsItemIsGroup(chklstbxPlugins.Items[i]))
                    {
                        Files[i].FileName = Functions.GetGroupOutFormat(chklstbxPlugins.Items[i].Text);
                        Files[i].Checked = chklstbxPlugins.Items[i].Checked;
                        Files[i].GroupName = "";
                        Files[i].IsGroup = true;
                        Files[i].GroupColor = chklstbxPlugins.Items[i].ForeColor;
                    }
                    else
                    {
                        Files[i].FileName = Functions.GetPluginOutGroupFormat(chklstbxPlugins.Items[i]);
                        bool InGroup = (chklstbxPlugins.Items[i].Tag != null);
                        Files[i].Checked = chklstbxPlugins.Items[i].Checked;
                        string GroupName = "";
                        if (InGroup)
                            GroupName = Functions.GetGroupOutFormat(chklstbxPlugins.Items[i].Tag.ToString());
                        Files[i].GroupName = GroupName;
                        Files[i].IsGroup = false;
                    }
                }
                Functions.XMLCurrentProfilePlugins = Files;
                // The empty headers were needed in the stored list but are removed from view
                // afterwards.
                RemoveFillGroups();
            }
            catch (Exception ex)
            { Log.Write("SavePlugins error: " + ex.Message); }

        }
        /// <summary>
        /// Loads plugins, hides empty headers, then loads archives, with saving off for the
        /// sequence. On success LoadPlugins turns bCanSave back on at its end, so LoadArchives runs
        /// with it true.
        /// </summary>
        private void LoadProfile()
        {
            try
            {
                bCanSave = false;
                LoadPlugins();
                RemoveFillGroups();
                LoadArchives();
                bCanSave = true;
            }
            catch (Exception ex)
            { Log.Write("LoadProfile error: " + ex.Message); }
        }
        /// <summary>
        /// Archives are saved before plugins; both are skipped while bCanSave is false.
        /// </summary>
        private void SaveProfile()
        {
            try
            {
                if (!bCanSave) return;
                SaveArchives();
                SavePlugins();
            }
            catch (Exception ex)
            { Log.Write("SaveProfile error: " + ex.Message); }
        }
        /// <summary>
        /// Re-reads the plugin list from disk and profile with saving off during the reload.
        /// </summary>
        private void RefreshPlugins()
        {
            bCanSave = false;
            LoadPlugins();
            bCanSave = true;
        }

        /// <summary>
        /// Fills the info box for the focused plugin from its file header: name, version, author,
        /// description and masters, plus the file's creation and last write dates. The box stays
        /// empty for no focused row, a group header or a file that is not on disk.
        /// </summary>
        private void ShowPluginInfo()
        {
            try
            {
                txtbxPluginInfo.Text="";
                if (chklstbxPlugins.FocusedItem == null)
                    return;

                if (IsItemIsGroup(chklstbxPlugins.FocusedItem))
                    return;

                // The row text may be in group member form, so it is turned back into the file
                // name before being joined to the data folder path.
                string s = OblivionOptions.DataPath + Functions.GetPluginOutGroupFormat(chklstbxPlugins.FocusedItem);

                if (!System.IO.File.Exists(s))
                {
                    return;
                }
                System.IO.FileInfo fi = new System.IO.FileInfo(s);
                Oblivion.ModFile.ModFile f;
                // A file that Oblivion.ModFile.ModFile cannot parse still gets its dates shown,
                // below a reading error line.
                try
                {
                    f = new Oblivion.ModFile.ModFile(s);
                }
                catch
                {
                    txtbxPluginInfo.Text =  "Ошибка чтения информации" + Environment.NewLine +
                                    "" +
                                    "Дата создания: " + fi.CreationTime.ToShortDateString() + Environment.NewLine +
                                    "Последние изменения: " + fi.LastWriteTime.ToShortDateString() + Environment.NewLine;
                    return;
                }

                // The header version appears twice: after the row text on the first line and again
                // on its own labelled line.
                txtbxPluginInfo.Text = txtbxPluginInfo.Text +
                                    chklstbxPlugins.FocusedItem.Text + ": " + f.TES4.Header.version + Environment.NewLine + Environment.NewLine +
                                    "Версия: " + f.TES4.Header.version + Environment.NewLine + Environment.NewLine +
                                    "Автор: " + f.TES4.Author + Environment.NewLine + Environment.NewLine +
                                    "Описание: " + f.TES4.Description + Environment.NewLine + Environment.NewLine +
                                    "Для работы требуется: " + f.TES4.Master + Environment.NewLine + Environment.NewLine +
                                    "Дата создания: " + fi.CreationTime.ToShortDateString() + Environment.NewLine +
                                    "Последние изменения: " + fi.LastWriteTime.ToShortDateString() + Environment.NewLine;
            }
            catch (Exception ex)
            { Log.Write("ShowPluginInfo error: " + ex.ToString()); }
        }

        /// <summary>
        /// IsMain true asks for confirmation and records Main.Profile as the main profile in the
        /// options; false, or declining while the flag is already set, clears the record. The menu
        /// item, the label and m_IsMain are kept in step with the stored option. Nothing happens
        /// without a current profile.
        /// </summary>
        private void SetMainProfile(bool IsMain)
        {
            try
            {
                if (Main.Profile == "") return;
                if (IsMain)
                {
                    if (MessageBox.Show(Main.MainForm, "Вы действительно хотите, чтобы все изменения параметров плагинов текущего профиля применялись для всех?", "Подтвердите действие", MessageBoxButtons.YesNo) != DialogResult.Yes)
                    {
                        if (m_IsMain)
                        {
                            m_IsMain = false;
                            tsmiMainProfile.Checked = false;
                            lblMainProfile.Text = "Не задан";
                            Functions.XMLSetMainOptionsValue("MainProfile", "");
                        }
                        return;
                    }
                    // m_IsMain is set before the option is written, so its setter still sees the
                    // previous MainProfile value when deciding whether to change the plugin
                    // checkboxes.
                    m_IsMain = true;
                    tsmiMainProfile.Checked = true;
                    lblMainProfile.Text = Main.Profile;
                    Functions.XMLSetMainOptionsValue("MainProfile", Main.Profile);
                }
                else
                {
                    m_IsMain = false;
                    tsmiMainProfile.Checked = false;
                    lblMainProfile.Text = "Не задан";
                    Functions.XMLSetMainOptionsValue("MainProfile", "");
                }
            }
            catch (Exception ex)
            { Log.Write("SetMainProfile error: " + ex.Message); }
        }

        /// <summary>
        /// Writes plugin file names, one per line, to a text file in the launcher's startup folder
        /// and opens it. Group headers are skipped and members are written by their plain file
        /// name.
        /// </summary>
        private void ExportPluginsListToNotepad(bool IsOnlyChecked)
        {
            try
            {
                string path = IsOnlyChecked ? "CheckedPlugins.txt" : "AllPlugins.txt";

                // With append false the file is overwritten on each export.
                System.IO.StreamWriter sw = new System.IO.StreamWriter(Application.StartupPath+ "\\" +path, false);
                for (int i = 0; i < chklstbxPlugins.Items.Count; i++)
                {
                    if (IsItemIsGroup(this.chklstbxPlugins.Items[i]) == true) continue;
                    if (IsOnlyChecked == true)
                    {
                        if (chklstbxPlugins.Items[i].Checked)
                            sw.WriteLine(Functions.GetPluginOutGroupFormat(chklstbxPlugins.Items[i]));
                    }
                    else
                        sw.WriteLine(Functions.GetPluginOutGroupFormat(chklstbxPlugins.Items[i]));
                }
                sw.Close();
                // Process.Start with a file path opens the file with the program the shell
                // associates with .txt files.
                System.Diagnostics.Process.Start(Application.StartupPath + "\\" + path);
            }
            catch (Exception ex)
            { Log.Write("ExportPluginsListToNotepad error: " + ex.Message); }
        }

        /// <summary>
        /// Opens a conflict report over the plugin list only when the conflict tool executable is
        /// beside the launcher's own executable; otherwise a message tells the user where to get it
        /// and nothing else happens.
        /// </summary>
        private void ShowConflictreport(bool IsOnlyChecked, bool IsNew)
        {
            string filepath = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + "\\OblivionModManager.exe";
            if (!System.IO.File.Exists(filepath))
            {
                MessageBox.Show(this,
                    "Файл \"" + filepath + System.Environment.NewLine + "\" не найден!" + System.Environment.NewLine +
                    "Возможно он был удален." + System.Environment.NewLine +
                    "Если вам необходима эта функциональность, скачайте файл по ссылке:" + System.Environment.NewLine +
                    "http://www.mod-downloads.example\\OblivionModManager.exe" + System.Environment.NewLine +
                    "Скачанный файл поместите в папку лаунчера и перезапустите программу");
                return;
            }

            ShowConflictreportStart(IsOnlyChecked, IsNew);
        }

        /// <summary>
        /// IsNew picks NewReportGenerator or ConflictDetector.SettingsForm. Both receive full paths
        /// of the plugins, all or checked only, through their Plugins property and are shown
        /// modeless, centered on the parent.
        /// </summary>
        private void ShowConflictreportStart(bool IsOnlyChecked, bool IsNew)
        {
            System.Windows.Forms.Form f;
            if (IsNew)
            {
                f = new OblivionModManager.ConflictReport.NewReportGenerator();
            }
            else
                f = new ConflictDetector.SettingsForm();
            f.StartPosition = FormStartPosition.CenterParent;

            string DataPath = OblivionOptions.DataPath;
            string[] Files;
            if (IsOnlyChecked)
            {
                // The array has one slot per checked row, headers included, and the slots of
                // headers are left null. For example, five checked rows of which one is a header
                // give five slots with four filled.
                Files = new string[chklstbxPlugins.CheckedItems.Count];
                for (int i = 0; i < chklstbxPlugins.CheckedItems.Count; i++)
                {
                    if (IsItemIsGroup(chklstbxPlugins.CheckedItems[i])) continue;
                    Files[i] = DataPath + Functions.GetPluginOutGroupFormat(chklstbxPlugins.CheckedItems[i]);
                }
            }
            else
            {
                Files = new string[chklstbxPlugins.Items.Count];
                for (int i = 0; i < chklstbxPlugins.Items.Count; i++)
                {
                    if (IsItemIsGroup(chklstbxPlugins.Items[i])) continue;
                    Files[i] = DataPath + Functions.GetPluginOutGroupFormat(chklstbxPlugins.Items[i]);
                }
            }
            if (IsNew)
                ((OblivionModManager.ConflictReport.NewReportGenerator)(f)).Plugins = Files;
            else
                ((ConflictDetector.SettingsForm)(f)).Plugins = Files;
            f.Show();
        }

        /// <summary>
        /// After a confirmation, applies the stored plugin order and choice to the game. The
        /// original ini is backed up and must exist; then Functions.UpdateFilesDates sets the load
        /// order and Functions.SavePluginsFile writes the enabled list. Each failure shows a
        /// message and skips the later steps.
        /// </summary>
        private void AcceptPluginsSettings()
        {
            try
            {
                if (Main.Profile == "")
                {
                    MessageBox.Show("Необходимо выбрать профиль");
                    return;
                }

                DialogResult d = MessageBox.Show(this, "Эта процедура применит текущий порядок загрузки плагинов и их выбор." +
                    Environment.NewLine + "Применить текущие настройки плагинов?", "Подтвердите действие", MessageBoxButtons.YesNo);
                if (d != DialogResult.Yes)
                    return;

                // The backup runs before the existence check, so it is attempted even when the ini
                // is missing.
                Functions.BackUpOriginalOblivionIni();

                if (!System.IO.File.Exists(OblivionOptions.OblivionIniPath))
                {
                    Functions.FileNotFound(OblivionOptions.OblivionIniPath);
                    return;
                }

                if (!Functions.UpdateFilesDates())
                {
                    MessageBox.Show("Ошибка установки порядка загрузки плагинов: " + Environment.NewLine + Functions.LastMessage);
                    return;
                }


                if (!Functions.SavePluginsFile())
                {
                    MessageBox.Show("Ошибка записи списка плагинов в Oblivion.ini");
                    return;
                }

            }
            catch (Exception exp)
            {
                Log.Write(exp     );
            }
        }
        /// <summary>
        /// Puts a header at the top for each configured group in Functions.XMLPluginGroups that is
        /// not yet in the list, with no members and its configured color. Missing headers end up in
        /// reverse configuration order: with A and B missing, A is moved to index 0, then B is
        /// moved to index 0 above it.
        /// </summary>
        private void AddAllPluginsGroups()
        {
            try
            {
                bCanSave = false;
                Functions.FileFormat[] Groups = Functions.XMLPluginGroups;

                for (int i = 0; i < Groups.Length; i++)
                {
                    string s = Functions.GetGroupInFormat(Groups[i].FileName);
                    if (Functions.ListViewIndexOf(this.chklstbxPlugins, s) == -1)
                    {
                        ListViewItem lvi = this.chklstbxPlugins.Items.Add(Functions.GetGroupInFormat(Groups[i].FileName.Trim()));
                        lvi.Tag = new string[0];
                        lvi.ForeColor = Groups[i].GroupColor;
                        ListViewMove(this.chklstbxPlugins, this.chklstbxPlugins.Items.Count - 1, 0);
                    }
                }
                // The headers changed, so the header cache is dropped.
                _ListViewGroups = null;
            }
            catch (Exception ex)
            {
                Log.Write(ex);
            }
            finally
            {
                // bCanSave is true on exit even if the caller had it false.
                bCanSave = true;
            }
        }

        /// <summary>
        /// Removes group headers whose member array is empty, walking from the end so that a
        /// removal does not shift rows not yet visited.
        /// </summary>
        private void RemoveFillGroups()
        {
            try
            {
                for (int i = this.chklstbxPlugins.Items.Count - 1; i >= 0; i--)
                {
                    if (IsItemIsGroup(this.chklstbxPlugins.Items[i])==false)continue;
                    if (this.chklstbxPlugins.Items[i].Tag == null)
                        this.chklstbxPlugins.Items.Remove(this.chklstbxPlugins.Items[i]);
                    else if (((string[])(this.chklstbxPlugins.Items[i].Tag)).Length == 0)
                        this.chklstbxPlugins.Items.Remove(this.chklstbxPlugins.Items[i]);
                }
            }
            catch (Exception ex)
            {
                Log.Write(ex);
            }
        }
        /// <summary>
        /// Appends a header with no members at the end of the list and leaves bCanSave true.
        /// </summary>
        private void AddPluginsGroup(string GroupName)
        {
            try
            {
                bCanSave = false;
                ListViewItem lvi = this.chklstbxPlugins.Items.Add(Functions.GetGroupInFormat(GroupName.Trim()));
                lvi.Tag = new string[0];
                bCanSave = true;
            }
            catch (Exception ex)
            {
                Log.Write("LoadPluginsGroups error: " + ex.Message);
            }
        }
        /// <summary>
        /// Same as the string overload but also restores the stored check; the caller applies the
        /// color.
        /// </summary>
        private void AddPluginsGroup(Functions.FileFormat File)
        {
            try
            {
                bCanSave = false;
                ListViewItem lvi = this.chklstbxPlugins.Items.Add(Functions.GetGroupInFormat(File.FileName.Trim()));
                lvi.Tag = new string[0];
                lvi.Checked = File.Checked;
                
                bCanSave = true;
            }
            catch (Exception ex)
            {
                Log.Write("LoadPluginsGroups error: " + ex.Message);
            }
        }

        /// <summary>
        /// Moves an existing row into Group's member array. The row is taken out of its previous
        /// group's array if that header still exists, or loses a stale Tag if not; then it is
        /// renamed to member form, appended to Group's array, and its Tag is set to the header
        /// text. The row itself is not moved: the returned Group.Index plus the new member count is
        /// where it belongs, and callers save and reload to put it there.
        /// </summary>
        private int ListViewGroupAddItem(ListViewItem Group, ListViewItem Lvi)
        {
            try
            {
                int FindIndex;
                if (Lvi.Tag != null)
                {
                    FindIndex = Functions.ListViewIndexOf(chklstbxPlugins, Lvi.Tag.ToString());
                    if (FindIndex == -1)
                    {
                        Lvi.Tag = null;
                        Lvi.Text = Functions.GetPluginOutGroupFormat(Lvi);
                    }
                    else
                    {
                        ListViewGroupDeleteItem(chklstbxPlugins.Items[FindIndex], Lvi);
                    }
                }
                string[] GroupItems = (string[])Group.Tag;
                string[] s = new string[GroupItems.Length + 1];
                System.Array.Copy(GroupItems, s, GroupItems.Length);
                Lvi.Text = Functions.GetPluginInGroupFormat(Lvi.Text);
                s[GroupItems.Length] = Lvi.Text;
                Group.Tag = s;
                Lvi.Tag = Group.Text;
                return Group.Index + s.Length;
            }
            catch (Exception ex)
            {
                Log.Write("ListViewGroupAddItem error: " + ex.ToString());
                return -1;
            }
        }
        /// <summary>
        /// Inserts a new member row for the file itemName directly after Group's current members
        /// and records it in the header's array. Example: a header at 3 with members at 4 and 5
        /// gets the new row at 3 + 2 + 1 = 6.
        /// </summary>
        private int ListViewGroupAddItem(ListViewItem Group, string itemName)
        {
            try
            {
                string[] GroupItems = (string[])Group.Tag;
                string[] s = new string[GroupItems.Length + 1];
                System.Array.Copy(GroupItems, s, GroupItems.Length);
                itemName = Functions.GetPluginInGroupFormat(itemName);
                s[s.Length - 1] = itemName;
                int Index = Group.Index + GroupItems.Length + 1;
                ListViewItem LVI = chklstbxPlugins.Items.Insert(Index, itemName);
                Group.Tag = s;
                LVI.Tag = Group.Text;
                return Group.Index + s.Length;
            }
            catch (Exception ex)
            {
                Log.Write("ListViewGroupAddItem error: " + ex.ToString());
                return -1;
            }
        }

        /// <summary>
        /// Removes Lvi from Group's member array and turns it into a plain plugin (plain name, null
        /// Tag) without moving the row. Nothing changes when the header has no members or Lvi's
        /// text is not among them.
        /// </summary>
        private void ListViewGroupDeleteItem(ListViewItem Group, ListViewItem Lvi)
        {
            try
            {
                string[] GroupItems = (string[])Group.Tag;
                if (GroupItems == null || GroupItems.Length == 0) return;

                // Matching is by exact text, so Lvi must still carry its member-form name; only
                // the first equal entry is removed.
                int DeleteIndex = System.Array.IndexOf<string>(GroupItems, Lvi.Text);
                if (DeleteIndex == -1) return;
                string[] ss = new string[GroupItems.Length - 1];
                int j = 0;
                for (int i = 0; i < GroupItems.Length; i++)
                {
                    if (i != DeleteIndex)
                    {
                        ss[j] = GroupItems[i];
                        j++;
                    }
                }
                Group.Tag = ss;
                Lvi.Text = Functions.GetPluginOutGroupFormat(Lvi);
                Lvi.Tag = null;
            }
            catch (Exception ex)
            {
                Log.Write("ListViewGroupAddItem error: " + ex.ToString());
            }
        }

        /// <summary>
        /// Classifies a row by its Tag: a null Tag means a plain plugin, a string Tag a group
        /// member, and any other Tag (the string[] of a header) a group header.
        /// </summary>
        private bool IsItemIsGroup(ListViewItem Lvi)
        {
            try
            {
                // A null row is reported as a header, so SelectOrCheck passes it to
                // SelectOrCheckItemsForItem, which returns at once.
                if (Lvi == null)
                    return true;
                object o = Lvi.Tag;
                if (o == null)
                    return false;
                if (typeof(string) == o.GetType())
                    return false;
                return true;
            }
            catch (Exception ex)
            {
                Log.Write(ex);
                return false;
            }
        }
        /// <summary>
        /// Member array of a header; null for a plain plugin, whose Tag is null, and null after a
        /// logged cast error for a member row.
        /// </summary>
        private string[] GroupItems(ListViewItem Group)
        {
            try
            {
                return (string[])Group.Tag;
            }
            catch (Exception ex)
            {
                Log.Write(ex);
                return null;
            }
        }

        /// <summary>
        /// Finds a header by its display text, ignoring case; null when none matches.
        /// </summary>
        private ListViewItem GroupByName(string GroupName)
        {
            try
            {
                GroupName = GroupName.ToLower();
                for (int i = 0; i < this.chklstbxPlugins.Items.Count; i++)
                {
                    if (IsItemIsGroup(chklstbxPlugins.Items[i]) && chklstbxPlugins.Items[i].Text.ToLower().Equals(GroupName))
                        return chklstbxPlugins.Items[i];
                }
            }
            catch (Exception ex)
            {
                Log.Write(ex);
            }
            return null;
        }
        /// <summary>
        /// Header row of a member, found through the header text in its Tag; null for plain plugins
        /// or when no row has that text.
        /// </summary>
        private ListViewItem GroupForItem(ListViewItem Item)
        {
            try
            {
                if (Item.Tag == null) return null;
                int index = Functions.ListViewIndexOf(chklstbxPlugins, Item.Tag.ToString());
                if (index == -1) return null;
                return chklstbxPlugins.Items[index];
            }
            catch (Exception ex)
            {
                Log.Write(ex);
                return null;
            }
        }
        /// <summary>
        /// Unchecks every row with saving off; the caller decides when to save.
        /// </summary>
        private void UncheckPlugins()
        {
            bCanSave = false;
            for (int i = 0; i < chklstbxPlugins.Items.Count; i++)
            {
                chklstbxPlugins.Items[i].Checked = false;
            }
            bCanSave = true;
        }
        /// <summary>
        /// Passes a selection change (IsSelect true) or check change of one row to its relatives:
        /// from a header to its members, from a member to its header. Plain plugins have nothing to
        /// update.
        /// </summary>
        private void SelectOrCheck(ListViewItem listViewItem, bool IsSelect)
        {
            try
            {
                if (IsItemIsGroup(listViewItem))
                {
                    SelectOrCheckItemsForItem(listViewItem, IsSelect);
                }
                else if (listViewItem.Tag != null)
                {
                    SelectOrCheckGroupForItem(listViewItem, IsSelect);
                }
            }
            catch (Exception ex)
            {
                Log.Write(ex);
            }
        }
        /// <summary>
        /// For a header, copies the header's Selected or Checked state to each member found by
        /// name. For a member, or a header while IsNeedCheckOrSelectItemsInGroup is false, it
        /// updates the header instead, with the flag cleared for the duration so the resulting
        /// header change does not cascade back down.
        /// </summary>
        private void SelectOrCheckItemsForItem(ListViewItem listViewItem, bool IsSelect)
        {
            try
            {
                if (listViewItem == null)
                    return;
                if (IsItemIsGroup(listViewItem) && IsNeedCheckOrSelectItemsInGroup)
                {
                    string[] items = (string[])listViewItem.Tag;
                    for (int i = 0; i < items.Length; i++)
                    {
                        int index = Functions.ListViewIndexOf(this.chklstbxPlugins, items[i]);
                        if (index != -1)
                        {
                            // Only differing states are written, so ItemChecked events are raised
                            // just for the members that actually change.
                            if (IsSelect && chklstbxPlugins.Items[index].Selected != listViewItem.Selected)
                                chklstbxPlugins.Items[index].Selected = listViewItem.Selected;
                            if (!IsSelect && chklstbxPlugins.Items[index].Checked != listViewItem.Checked)
                                chklstbxPlugins.Items[index].Checked = listViewItem.Checked;
                        }
                    }
                }
                else
                {
                    IsNeedCheckOrSelectItemsInGroup = false;
                    SelectOrCheckGroupForItem(listViewItem, IsSelect);
                    IsNeedCheckOrSelectItemsInGroup = true;
                }
            }
            catch (Exception ex)
            {
                Log.Write(ex);
            }
        }
        /// <summary>
        /// Makes a member's header match its block. Turning a member off turns the header off;
        /// turning a member on turns the header on only when every row of the block after the
        /// header is on as well. Example: header at 2 with members at 3 and 4: checking 3 while 4
        /// is unchecked leaves the header unchecked, and checking 4 as well checks it.
        /// </summary>
        private void SelectOrCheckGroupForItem(ListViewItem listViewItem, bool IsSelect)
        {
            try
            {
                if (listViewItem == null)
                    return;
                if (listViewItem.Tag == null)
                    return;
                string GroupName = listViewItem.Tag.ToString();
                int groupIndex = Functions.ListViewIndexOf(chklstbxPlugins, GroupName);
                if (groupIndex == -1)
                    return;

                bool bNeedSelect = IsSelect ? listViewItem.Selected : listViewItem.Checked;
                ListViewItem Group = chklstbxPlugins.Items[groupIndex];
                bool bSelected = IsSelect ? Group.Selected : Group.Checked;

                // The header already matches the member, so nothing changes.
                if (bSelected == bNeedSelect)
                    return;
                if (!bNeedSelect)
                {
                    if (IsSelect)
                        Group.Selected = false;
                    else
                        Group.Checked = false;
                    return;
                }
                string[] items = (string[])Group.Tag;
                if (items == null) return;

                if (IsSelect)
                    Group.Selected = false;
                else
                    Group.Checked = false;

                // The block is read from the rows following the header up to the next header or
                // plain plugin, not from the header's member array.
                for (int i = groupIndex + 1; i < chklstbxPlugins.Items.Count; i++)
                {
                    if (IsItemIsGroup(chklstbxPlugins.Items[i]) || chklstbxPlugins.Items[i].Tag == null)
                        break;
                    if (IsSelect && chklstbxPlugins.Items[i].Selected == false)
                        return;
                    if (!IsSelect && chklstbxPlugins.Items[i].Checked == false)
                        return;
                }

                if (IsSelect)
                    Group.Selected = true;
                else
                    Group.Checked = true;
            }
            catch (Exception ex)
            {
                Log.Write(ex);
            }
        }

        #endregion
        #region Plugins Commands
        /// <summary>
        /// Lets the user pick a save in the SaveFiles dialog, then unchecks every plugin and checks
        /// those listed in Main.OSaveFile, saving once at the end. Plugins of the save that are not
        /// in the list are passed over.
        /// </summary>
        private void SetCheckedPluginsBySave()
        {
            try
            {
                if (Main.Profile == "") return;
                SaveFiles sf = new SaveFiles();
                if (sf.ShowDialog() != DialogResult.OK) return;
                bCanSave = false;
                UncheckPlugins();
                if (Main.OSaveFile == null) return;
                for (int i = 0; i < Main.OSaveFile.Plugins.Count; i++)
                {
                    // A save entry is looked up by plain name first, then in member form, so
                    // plugins inside groups are found as well.
                    int index = Functions.ListViewIndexOf(chklstbxPlugins, Main.OSaveFile.Plugins[i].Filename);
                    if (index == -1)
                        index = Functions.ListViewIndexOf(chklstbxPlugins, Functions.GetPluginInGroupFormat(Main.OSaveFile.Plugins[i].Filename));
                    if (index != -1)
                        chklstbxPlugins.Items[index].Checked = true;
                }
                bCanSave = true;
                SavePlugins();
            }
            catch (Exception ex)
            { Log.Write("SetCheckedPluginsBySave error: " + ex.Message); }
        }

        /// <summary>
        /// инвертирует выделение
        /// </summary>
        private void InvertingSelected()
        {
            try
            {
                // Headers are toggled like any row; their members are not updated from here.
                for (int i = 0; i < this.chklstbxPlugins.Items.Count; i++)
                    chklstbxPlugins.Items[i].Selected = !chklstbxPlugins.Items[i].Selected;
            }
            catch (Exception ex)
            {
                Log.Write("InvertingSelected error: " + ex.ToString());
            }
        }
        private void инвертироватьВыделениеToolStripMenuItem_Click(object sender, EventArgs e)
        {
            InvertingSelected();
        }

        /// <summary>
        /// Checks or unchecks all rows, or only the selected ones, headers included, with saving
        /// off during the loop and a single SavePlugins after it.
        /// </summary>
        private void CheckPlugins(bool IsChecked, bool IsOnlySelected)
        {
            try
            {
                bCanSave = false;
                for (int i = 0; i < chklstbxPlugins.Items.Count; i++)
                {
                    if (IsOnlySelected == false || chklstbxPlugins.Items[i].Selected)
                        chklstbxPlugins.Items[i].Checked = IsChecked;
                }
                bCanSave = true;
                SavePlugins();
            }
            catch (Exception ex)
            {
                Log.Write("CkeckAllPlugins error: " + ex.Message);
            }
        }

        /// <summary>
        /// Reconciles member rows with headers after a load. A member whose header no longer exists
        /// becomes a plain plugin. A member missing from its header's array is moved to the header
        /// index plus member count, both taken before the move, and the text then found at that
        /// index is appended to the header's array.
        /// </summary>
        private void ReplaceOrRenamePlugins()
        {
            try
            {
                for (int i = 0; i < chklstbxPlugins.Items.Count; i++)
                {
                    if (chklstbxPlugins.Items[i].Tag == null) continue;
                    if (IsItemIsGroup(chklstbxPlugins.Items[i])) continue;
                    string GroupName = chklstbxPlugins.Items[i].Tag.ToString();
                    ListViewItem group = GroupByName(GroupName);
                    if (group == null)
                    {
                        chklstbxPlugins.Items[i].Text = Functions.GetPluginOutGroupFormat(chklstbxPlugins.Items[i].Text);
                        chklstbxPlugins.Items[i].Tag = null;
                        continue;
                    }

                    string[] Items = GroupItems(group);
                    if (System.Array.IndexOf<string>(Items, chklstbxPlugins.Items[i].Text) != -1)
                        continue;
                    ListViewMove(chklstbxPlugins, i, group.Index + Items.Length);
                    string[] groupItems = new string[Items.Length + 1];
                    System.Array.Copy(Items, groupItems, Items.Length);
                    groupItems[Items.Length] = chklstbxPlugins.Items[group.Index + Items.Length].Text;
                    group.Tag = groupItems;
                    // The list changed around index i, so the same index is examined again on the
                    // next pass.
                    i--;
                }
            }
            catch (Exception ex)
            {
                Log.Write(ex);
            }
        }

        /// <summary>
        /// ReplaceType 0 moves the selected rows to the top and 2 moves them to the bottom, keeping
        /// their relative order and taking each selected header's members along; other values only
        /// save. The list is saved once at the end.
        /// </summary>
        private void ReplaceSelectedPlugins(byte ReplaceType)
        {
            try
            {
                #region
                switch (ReplaceType)
                {
                    case 0:
                    #region Вначале списка
                        int NewIndex = 0;
                        for (int i = 0; i < chklstbxPlugins.Items.Count; i++)
                        {
                            if (chklstbxPlugins.Items[i].Selected)
                            {
                                bool IsGroup = IsItemIsGroup(chklstbxPlugins.Items[i]);
                                if (!IsGroup && chklstbxPlugins.Items[i].Tag != null)
                                {
                                    // A selected group member is not moved on its own. With its
                                    // group selected, it already moved along with the group, and
                                    // the insert point already counts it.
                                    continue;
                                }
                                // ListViewMove with IsGroup true also carries the header's
                                // members, which land right after it.
                                ListViewMove(chklstbxPlugins, i, NewIndex, IsGroup);
                                // The moved row is marked selected at its new place so it stays in
                                // the selection.
                                chklstbxPlugins.Items[NewIndex].Selected = true;
                                if (IsGroup)
                                {
                                    // NewIndex skips the members that came along, so the next
                                    // moved row goes after the whole group.
                                    NewIndex += GroupItems(chklstbxPlugins.Items[NewIndex]).Length;
                                }
                                NewIndex++;
                            }
                        }
                        #endregion
                        break;
                    case 2:
                        #region В конец списка
                        // NewIndex counts rows already sent to the end, members included; once j
                        // plus that count reaches the list size, everything left belongs to the
                        // moved tail. A moved row's place at j is taken by its successor, so j
                        // stays. Example: A (selected), B, C (selected) ends as B, A, C.
                        NewIndex = 0;
                        int j = 0;
                        while (NewIndex + j < chklstbxPlugins.Items.Count)
                        {
                            if (!chklstbxPlugins.Items[j].Selected)
                            {
                                j++;
                                continue;
                            }
                            bool IsGroup = IsItemIsGroup(chklstbxPlugins.Items[j]);
                            if (!IsGroup && chklstbxPlugins.Items[j].Tag != null)
                            {
                                j++;
                                continue;
                            }
                            if (IsGroup)
                            {
                                NewIndex += GroupItems(chklstbxPlugins.Items[j]).Length;
                            }

                            // For a header, the members follow it to the end in their order.
                            ListViewMove(chklstbxPlugins, j, chklstbxPlugins.Items.Count - 1, IsGroup);
                            NewIndex++;
                        }
                        #endregion
                        break;
                }

                
                #endregion
                // Saved once after all moves.
                SavePlugins();
            }
            catch (Exception ex)
            {
                Log.Write("ReplaceSelectedPlugins error: " + ex.ToString());
            }
        }

        /// <summary>
        /// Asks for a group in GroupsForm and puts the plugins, selected only or all, into it. The
        /// answer "-" takes them out of their groups instead, and an empty answer only reloads.
        /// Cancelling reloads the list and hides empty headers.
        /// </summary>
        private void ReplacePluginsInGroup(bool IsSelectedOnly)
        {
            try
            {
                GroupsForm G = new GroupsForm(false);
                if (G.ShowDialog() != DialogResult.OK)
                {
                    this.LoadPlugins();
                    RemoveFillGroups();
                    return;
                }
                // Plugin names are collected before the reload below, because LoadPlugins
                // recreates every row and the selection is lost.
                System.Collections.Generic.List<string> SelectedItems = new System.Collections.Generic.List<string>();

                for (int i = 0; i < chklstbxPlugins.Items.Count; i++)
                {
                    if (IsItemIsGroup(this.chklstbxPlugins.Items[i]) == true) continue;

                    if (IsSelectedOnly == false || chklstbxPlugins.Items[i].Selected)
                        SelectedItems.Add(Functions.GetPluginOutGroupFormat(chklstbxPlugins.Items[i]));
                }

                // Adds headers for all configured groups, then reloads the list from the profile.
                AddAllPluginsGroups();
                LoadPlugins();

                if (G.Group == "")
                {
                    return;
                }
                //Группы добавлены и загружены, теперь переносим
                int NewIndex = chklstbxPlugins.Items.Count;
                for (int i = chklstbxPlugins.Items.Count - 1; i >= 0; i--)
                {
                    if (IsItemIsGroup(this.chklstbxPlugins.Items[i]) == true) continue;
                    if (SelectedItems.Contains(Functions.GetPluginOutGroupFormat(chklstbxPlugins.Items[i])) == false)
                        continue;

                    chklstbxPlugins.Items[i].Selected = true;
                    // The group answer "-" removes each chosen plugin from its group.
                    if (G.Group.Equals("-"))
                    {
                        if (chklstbxPlugins.Items[i].Tag != null)
                        {
                            int GroupIndex = Functions.ListViewIndexOf(chklstbxPlugins, chklstbxPlugins.Items[i].Tag.ToString());
                            if (GroupIndex != -1)
                                ListViewGroupDeleteItem(chklstbxPlugins.Items[GroupIndex], chklstbxPlugins.Items[i]);
                        }
                        continue;
                    }
                    
                        if (chklstbxPlugins.Items[i].Tag != null)
                        {
                           // A plugin already in the chosen group is left alone; the group name
                           // comparison ignores case.
                           string GroupName = Functions.GetGroupOutFormat(chklstbxPlugins.Items[i].Tag.ToString().ToLower());
                            if (GroupName.Equals(G.Group.ToLower()))
                                continue;
                        }
                        int index = Functions.ListViewIndexOf(chklstbxPlugins, Functions.GetGroupInFormat(G.Group));
                        if (index != -1)
                        {
                            // Only the member arrays and Tags change here; the save and reload
                            // that follow put each member under its header.
                            ListViewGroupAddItem(chklstbxPlugins.Items[index], chklstbxPlugins.Items[i]);
                        }
                }
                // The reload shows each member under its group header; that order is then stored,
                // as one undo step.
                Functions.IsNeedSaveStep = false;
                SavePlugins();
                Functions.IsNeedSaveStep = true;
                LoadPlugins();
                RemoveFillGroups();
                SavePlugins();
            }
            catch (Exception ex)
            {
                Log.Write("ReplacePluginsInGroup error: " + ex.Message);
            }
        }

        /// <summary>
        /// Moves a row, and for a header also its member block, so that the header lands at
        /// NewIndex with its members after it. Moving up, each member found after the old position
        /// goes to the next slot after the header. Moving down, the row now at OldIndex (the next
        /// member) is moved to NewIndex once per member, each one landing behind the previous.
        /// </summary>
        private void ListViewMove(ListView LW, int OldIndex, int NewIndex, bool IsGroup)
        {
            try
            {
                if (OldIndex == NewIndex) return;
                ListViewMove(LW, OldIndex, NewIndex);
                if (IsGroup == false) return;

                if (OldIndex > NewIndex)
                {
                    int gp = 0;
                    for (int i = OldIndex + 1; i < LW.Items.Count; i++)
                    {
                        if (IsItemIsGroup(LW.Items[i])) break;
                        if (LW.Items[i].Tag == null) break;
                        ListViewMove(LW, i, NewIndex + gp + 1);
                        gp++;
                    }
                }
                else
                {
                    // Relies on the members sitting directly after the header before the move; the
                    // member count is read from the header now at NewIndex.
                    int count = GroupItems(LW.Items[NewIndex]).Length;
                    for (int i = 0; i < count; i++)
                    {
                        ListViewMove(LW, OldIndex, NewIndex);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Write("ListViewMove error: " + ex.Message);
            }
        }

        /// <summary>
        /// Remove then Insert, so NewIndex is a position in the list after the removal. Moving
        /// index 0 to 2 in A, B, C, D gives B, C, A, D.
        /// </summary>
        private void ListViewMove(ListView LW, int OldIndex, int NewIndex)
        {
            try
            {
                if (OldIndex == NewIndex) return;
                ListViewItem lvi = LW.Items[OldIndex];
                LW.Items.Remove(lvi);
                LW.Items.Insert(NewIndex, lvi);
            }
            catch (Exception ex)
            {
                Log.Write("ListViewMove error: " + ex.Message);
            }
        }
        /// <summary>
        /// Moves each selected row one step up, or over a whole group, as FindNextTrueIndexForMove
        /// decides, then focuses the row below the first moved one and saves. Members whose header
        /// is selected are skipped because they move with the header.
        /// </summary>
        private void UpPlugins()
        {
            try
            {
                // Without a focused row this throws; the error is logged and nothing moves.
                string f = this.chklstbxPlugins.FocusedItem.Text;
                int LastMoveIndex = -1;
                for (int i = 1; i < chklstbxPlugins.Items.Count; i++)
                {
                    if (chklstbxPlugins.Items[i].Selected == false) continue;
                    // A row whose predecessor is still selected is not moved, so a block already
                    // at the top stays as it is. Example: X, A, B with A and B selected: A moves
                    // to 0, giving A, X, B; B's predecessor is now X, so B moves to 1, giving A,
                    // B, X. With A and B selected at 0 and 1, B is skipped.
                    if (chklstbxPlugins.Items[i-1].Selected == true) continue;

                    bool IsGroup = IsItemIsGroup(chklstbxPlugins.Items[i]);
                    if (!IsGroup && chklstbxPlugins.Items[i].Tag != null)
                    {
                        ListViewItem lviGroup = GroupForItem(chklstbxPlugins.Items[i]);
                        if (lviGroup.Selected == true) continue;
                    }

                    int NewIndex = FindNextTrueIndexForMove(false, i, IsGroup);
                    if (NewIndex != -1 && NewIndex != i)
                    {
                        ListViewMove(chklstbxPlugins, i, NewIndex, IsGroup);
                        if (LastMoveIndex == -1)
                            LastMoveIndex = NewIndex;
                    }
                }
                // LastMoveIndex is the new index of the first moved row, and the row after it gets
                // focus; with nothing moved, row 0 gets focus.
                this.chklstbxPlugins.Items[LastMoveIndex + 1].Focused=true;
                SavePlugins();
            }
            catch (Exception ex)
            {
                Log.Write("UpPlugins error: " + ex.Message);
            }
        }

        /// <summary>
        /// Mirror of UpPlugins, walking from the second-to-last row upwards. Selected headers move
        /// even when the row after them is selected, since the row after a header is its first
        /// member when it has any.
        /// </summary>
        private void DownPlugins()
        {
            try
            {
                string f = this.chklstbxPlugins.FocusedItem.Text;
                int LastMoveIndex = -1;
                for (int i = chklstbxPlugins.Items.Count - 2; i > -1; i--)
                {
                    if (chklstbxPlugins.Items[i].Selected == false) continue;
                    bool IsGroup = IsItemIsGroup(chklstbxPlugins.Items[i]);
                    if (chklstbxPlugins.Items[i + 1].Selected && !IsGroup) continue;
                    if (!IsGroup && chklstbxPlugins.Items[i].Tag != null)
                    {
                        ListViewItem lviGroup = GroupForItem(chklstbxPlugins.Items[i]);
                        if (lviGroup.Selected == true) continue;
                    }

                    int NewIndex = FindNextTrueIndexForMove(true, i, IsGroup);
                    if (NewIndex != -1 && NewIndex != i)
                    {
                        ListViewMove(chklstbxPlugins, i, NewIndex, IsGroup);
                        if (LastMoveIndex == -1)
                        {
                            LastMoveIndex = NewIndex;
                        }
                    }
                    
                }
                // Focus goes to the row above the first moved row, and only when the moved row's
                // index is above 1.
                if (LastMoveIndex > 1)
                {
                    this.chklstbxPlugins.Items[LastMoveIndex - 1].Focused = true;
                }
                SavePlugins();
            }
            catch (Exception ex)
            {
                Log.Write("DownPlugins error: " + ex.Message);
            }
        }

        /// <summary>
        /// Returns the target index for moving the row at StartIndex one step, by the group or
        /// plain-row rules; -1 on error, which the callers treat as no move.
        /// </summary>
        private int FindNextTrueIndexForMove(bool IsDown, int StartIndex, bool IsGroup)
        {
            try
            {
                if (IsGroup)
                    return FindNextTrueIndexForGroupMove(IsDown, StartIndex);
                return FindNextTrueIndexForItemMove(IsDown, StartIndex);
            }
            catch (Exception ex)
            {
                Log.Write(ex);
                return -1;
            }
        }
        /// <summary>
        /// Target for a plain plugin or a member. A member moves only within its block: it swaps
        /// with a neighbouring member and stays put next to its header or at the block's end. A
        /// plain plugin swaps with a plain neighbour and jumps over a whole neighbouring group.
        /// </summary>
        private int FindNextTrueIndexForItemMove(bool IsDown, int StartIndex)
        {
            try
            {
                bool InGroup = (chklstbxPlugins.Items[StartIndex].Tag != null);
                if (IsDown)
                {

                    if (StartIndex == chklstbxPlugins.Items.Count - 1)
                        return StartIndex;
                    if (InGroup)
                    {
                        // A member moving down stays put when the next row is a header or a plain
                        // plugin, that is, at the end of its block.
                        if (IsItemIsGroup(chklstbxPlugins.Items[StartIndex + 1]) || chklstbxPlugins.Items[StartIndex + 1].Tag == null)
                            return StartIndex;
                        else
                            return StartIndex + 1;
                    }
                    else
                    {
                        if (IsItemIsGroup(chklstbxPlugins.Items[StartIndex + 1]) == false)
                            return StartIndex + 1;
                    }
                    // Example: plain P at 4, header G at 5, members at 6 and 7, plain Q at 8. The
                    // scan stops at Q and returns 7; once P is removed the rows shift up, so
                    // inserting at 7 puts P after the last member and before Q.
                    for (int i = StartIndex + 2; i < chklstbxPlugins.Items.Count; i++)
                    {
                        if (IsItemIsGroup(chklstbxPlugins.Items[i]))
                            return i - 1;
                        if (chklstbxPlugins.Items[i].Tag == null)
                            return i - 1;
                    }
                    return chklstbxPlugins.Items.Count - 1;
                }

                if (StartIndex == 0)
                    return StartIndex;
                // A member moving up stays put right below its header.
                if (InGroup)
                {
                    if (IsItemIsGroup(chklstbxPlugins.Items[StartIndex - 1]))
                        return StartIndex;
                    else
                        return StartIndex - 1;
                }
                // The previous row is a plain plugin, so this is one step up.
                if (chklstbxPlugins.Items[StartIndex - 1].Tag == null)
                    return StartIndex - 1;

                // The previous row belongs to a group; the scan passes its members up to the
                // header and returns the header's index, so P is inserted above the whole group.
                // Example: header at 2, members at 3 and 4, P at 5 gives 2.
                for (int i = StartIndex - 1; i > -1; i--)
                {
                    if (IsItemIsGroup(chklstbxPlugins.Items[i]))
                        return i;
                    if (chklstbxPlugins.Items[i].Tag == null)
                        return i;
                }
                return 0;
            }
            catch (Exception ex)
            {
                Log.Write(ex);
                return -1;
            }
        }

        /// <summary>
        /// Target for a header. Moving down, the scan passes its own members and then the next
        /// block: a plain plugin gives that plugin's index, a group gives the index of its last
        /// member. Moving up, it returns the index of the nearest header or plain plugin above,
        /// which puts the block before it.
        /// </summary>
        private int FindNextTrueIndexForGroupMove(bool IsDown, int StartIndex)
        {
            try
            {
                if (IsDown)
                {
                    bool GroupFound = false;

                    // Example: G1, a, b, G2, c, P. Rows a and b are passed, G2 sets GroupFound, c
                    // is passed, and P returns 4; ListViewMove then gives G2, c, G1, a, b, P.
                    for (int i = StartIndex + 1; i < chklstbxPlugins.Items.Count; i++)
                    {
                        if (IsItemIsGroup(chklstbxPlugins.Items[i]))
                        {
                            if (GroupFound == false)
                                GroupFound = true;
                            else
                                return i - 1;
                        }
                        else if (chklstbxPlugins.Items[i].Tag == null)
                        {
                            if (GroupFound) return i - 1;
                            else return i;
                        }
                    }

                    // The next group runs to the end of the list, so the block goes to the very
                    // end; with nothing after the block it stays where it is.
                    if (GroupFound)
                        return chklstbxPlugins.Items.Count - 1;
                    return StartIndex;
                }
                if (StartIndex == 0)
                    return StartIndex;
                // When the upper neighbour is a group, the scan runs through that group's members
                // up to its header.
                for (int i = StartIndex - 1; i > -1; i--)
                {
                    if (IsItemIsGroup(chklstbxPlugins.Items[i]))
                        return i;
                    if (chklstbxPlugins.Items[i].Tag == null)
                        return i;
                }
                return StartIndex;
            }
            catch (Exception ex)
            {
                Log.Write(ex);
                return -1;
            }
        }
        private void btnUpPlugin_Click(object sender, EventArgs e)
        {
            UpPlugins();
        }

        private void btnDownPlugin_Click(object sender, EventArgs e)
        {
            DownPlugins();
        }

        /// <summary>
        /// Texts of the rows selected at the last copy hot key; PasteSelectedItems reads them back.
        /// </summary>
        System.Collections.Generic.List<string> _selecteditems;
        /// <summary>
        /// Texts of the rows selected when a drag finished.
        /// </summary>
        System.Collections.Generic.List<string> _selecteditemsForDragDrop;

        /// <summary>
        /// Stores the texts of the selected rows, headers and members in their display form, for a
        /// later paste or drag.
        /// </summary>
        private void CopySelectedItems(bool IsDragDrop)
        {
            try
            {
                System.Collections.Generic.List<string> s = new System.Collections.Generic.List<string>();
                for (int i = 0; i < chklstbxPlugins.SelectedItems.Count; i++)
                    s.Add(chklstbxPlugins.SelectedItems[i].Text);
                if (IsDragDrop)
                    _selecteditemsForDragDrop = s;
                else
                    _selecteditems = s;
            }
            catch (Exception ex)
            {
                Log.Write(ex);
            }
        }
        /// <summary>
        /// Moves the rows named at the last copy in front of the first currently selected row: the
        /// selection is replaced by the stored names and MoveSelectedPlugins does the move. With no
        /// selection nothing happens.
        /// </summary>
        private void PasteSelectedItems(bool IsDragDrop)
        {
            try
            {
                System.Collections.Generic.List<string> s = IsDragDrop ? _selecteditemsForDragDrop : _selecteditems;

                if (this.chklstbxPlugins.SelectedItems.Count == 0)
                    return;

                // The target is taken before the selection is replaced by the copied rows.
                int NewSelectedIndex = this.chklstbxPlugins.SelectedItems[0].Index;

                for (int i = 0; i < chklstbxPlugins.Items.Count; i++)
                {
                    if (s.IndexOf(chklstbxPlugins.Items[i].Text) == -1)
                        chklstbxPlugins.Items[i].Selected = false;
                    else
                        chklstbxPlugins.Items[i].Selected = true;
                }
                MoveSelectedPlugins(NewSelectedIndex);
            }
            catch (Exception ex)
            {
                Log.Write(ex);
            }
        }
        
        /// <summary>
        /// Moves all selected rows, in display order, in front of the row at NewIndex, then saves
        /// and reloads so group membership and member positions follow the stored rules, and
        /// reselects the moved rows by name. Drawing is suspended while the list is rebuilt.
        /// </summary>
        private void MoveSelectedPlugins(int NewIndex)
        {
            try
            {
                chklstbxPlugins.BeginUpdate();
                int MovesCount = 0;
                System.Collections.Generic.List<string> l = new System.Collections.Generic.List<string>();
                for (int i = 0; i < this.chklstbxPlugins.Items.Count; i++)
                {
                    if (chklstbxPlugins.Items[i].Selected)
                    {
                        l.Add(chklstbxPlugins.Items[i].Text);
                        if (i < NewIndex)
                            MovesCount++;
                    }
                }
                // Some moved rows sit above the target, so the first row goes one slot earlier and
                // each later row goes to the previous moved row's index. Example: A, B, C, D, E
                // with A and B dropped on D: MovesCount is 2 and NewIndex 2; A goes to 2 (B, C, A,
                // D, E), then B goes to A's index 2, giving C, A, B, D, E.
                if (MovesCount != 0)
                    NewIndex--;
                string BeforeItem = "";
                for (int i = 0; i < l.Count; i++)
                {
                    int index = Functions.ListViewIndexOf(chklstbxPlugins, l[i]);
                    int beforeIndex = NewIndex;
                    if (index != -1)
                    {
                        // With no rows above the target, each later row goes one past the previous
                        // moved row. Example: D and E dropped on B in A, B, C, D, E: D goes to 1
                        // (A, D, B, C, E), then E goes to D's index plus one, 2, giving A, D, E,
                        // B, C.
                        if (!BeforeItem.Equals(""))
                        {
                            beforeIndex = Functions.ListViewIndexOf(chklstbxPlugins, BeforeItem);
                            if (beforeIndex == -1)
                                beforeIndex = NewIndex;
                            else if (MovesCount == 0)
                                beforeIndex++;
                        }
                        BeforeItem = l[i];
                        ListViewMove(chklstbxPlugins, index, beforeIndex);
                        NewIndex++;
                    }
                }
                // Saving then reloading rebuilds the list in stored order, which settles rows that
                // crossed group boundaries.
                SavePlugins();
                LoadPlugins();
                RemoveFillGroups();
                for (int i = 0; i < l.Count; i++)
                {
                    int index = Functions.ListViewIndexOf(chklstbxPlugins, l[i]);
                    if (index != -1)
                        this.chklstbxPlugins.Items[index].Selected = true;
                }
                if (chklstbxPlugins.SelectedItems.Count > 0)
                    chklstbxPlugins.SelectedItems[0].Focused = true;
                chklstbxPlugins.EndUpdate();
            }
            catch (Exception ex)
            {
                Log.Write(ex);
            }
        }
        #endregion
        #endregion
        # region Archives
        /// <summary>
        /// Lists the .bsa files of the data folder in Directory.GetFiles order and gives each the
        /// check stored for that name in the profile; archives the profile does not list stay
        /// unchecked. chkbxDisableArchSettings is restored first from the profile's
        /// DisableArchivesSettings value.
        /// </summary>
        private void LoadArchives()
        {
            try
            {
                chkbxDisableArchSettings.Checked = Functions.XMLGetProfileValue(Main.Profile, "DisableArchivesSettings").Equals("1");
                chklstbxArchives.Items.Clear();
                if (!System.IO.Directory.Exists(OblivionOptions.DataPath)) return;
                string[] Files = System.IO.Directory.GetFiles(OblivionOptions.DataPath, "*.bsa");

                // The archive just added takes the check of the saved entry with its own name.
                for (int i = 0; i < Files.Length; i++)
                {
                    chklstbxArchives.Items.Add(Functions.ExtractFileName(Files[i]));
                    // The stored entries are read again for each file.
                    Functions.FileFormat[] InFiles = Functions.XMLCurrentProfileArchives;
                    if (InFiles != null)
                    {
                        for (int j = 0; j < InFiles.Length; j++)
                        {
                            // ListViewIndexOf finds the first row with the stored name; when that
                            // is the last index, the stored name belongs to the archive just
                            // added.
                            if(Functions.ListViewIndexOf(chklstbxArchives, InFiles[j].FileName)==chklstbxArchives.Items.Count - 1)
                                chklstbxArchives.Items[chklstbxArchives.Items.Count - 1].Checked = InFiles[j].Checked;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Write("LoadArchives error: " + ex.Message);
            }
        }

        /// <summary>
        /// Writes every archive row's name and check to the profile in display order. It does not
        /// look at bCanSave; the ItemChecked handler checks the flag before calling it.
        /// </summary>
        private void SaveArchives()
        {
            try
            {
                Functions.FileFormat[] Files = new Functions.FileFormat[chklstbxArchives.Items.Count];
                for (int i = 0; i < chklstbxArchives.Items.Count; i++)
                {
                    Files[i].FileName = chklstbxArchives.Items[i].Text;
                    Files[i].Checked = chklstbxArchives.Items[i].Checked;
                    Files[i].GroupName = "";
                }
                Functions.XMLCurrentProfileArchives = Files;
            }
            catch (Exception ex)
            {
                Log.Write("SaveArchives error: " + ex.Message);
            }
        }

        /// <summary>
        /// Length of the checked archive names joined with a one-character separator: each name
        /// adds its length plus one and the last separator is taken off. Checked a.bsa and bb.bsa
        /// give 6 + 7 - 1 = 12; nothing checked gives 0.
        /// </summary>
        public int GetArchivesLength()
        {
            int AllLength = 0;
            try
            {
                for (int i = 0; i < chklstbxArchives.Items.Count; i++)
                {
                    if (chklstbxArchives.Items[i].Checked == false) continue;
                    AllLength += chklstbxArchives.Items[i].Text.Length + 1;
                }
                if (AllLength > 0)
                    AllLength--;
                return AllLength;
            }
            catch (Exception ex)
            {
                Log.Write("GetArchivesLength error: " + ex.Message);
                return AllLength;
            }
        }
        /// <summary>
        /// Reacts only to changes made while the list has focus, so a load neither saves nor
        /// updates the length label.
        /// </summary>
        private void chklstbxArchives_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (!chklstbxArchives.Focused) return;
            if (bCanSave) SaveArchives();
            lblArchiveLength.Text = "Длина строки: " + GetArchivesLength();
        }

        /// <summary>
        /// Unchecks all archives with saving off.
        /// </summary>
        private void UncheckArchives()
        {
            bCanSave = false;
            for (int i = 0; i < chklstbxArchives.Items.Count; i++)
            {
                chklstbxArchives.Items[i].Checked = false;
            }
            bCanSave = true;
        }
        /// <summary>
        /// Renaming changes the row texts, so the archive list is saved afterwards, whether or not
        /// any file was renamed.
        /// </summary>
        private void btnCutArchivesNames_Click(object sender, EventArgs e)
        {
            CutArchivesNames();
            SaveArchives();
        }
        /// <summary>
        /// Shortens the file names of the selected archives on disk until the checked names total
        /// under 255 characters by GetArchivesLength, after an optional backup. It works in three
        /// stages, checking the total after each: remove spaces, dashes and underscores; remove the
        /// literal word given below; then cut characters one at a time. Each renamed file's row is
        /// renamed too.
        /// </summary>
        public void CutArchivesNames()
        {
            if (chklstbxArchives.SelectedItems.Count == 0)
            {
                MessageBox.Show(this, "Необходимо выделить архивы, имена которых будут укорочены!");
                return;
            }
            DialogResult d = MessageBox.Show(this,"Перед урезанием имен архивов рекомендуется сделать резервную копию!" + Environment.NewLine + "Сделать бэкап архивов?","Подтвердите действие",
                 MessageBoxButtons.YesNoCancel);
            if(d==DialogResult.Cancel)
            {
                return;
            }
            // A failed backup stops the renaming.
            if(d==DialogResult.Yes && !BackUpArchives())
            {
                return;
            }

            if (d == DialogResult.Yes || d == DialogResult.No)
            {

                try
                {
                    // Nothing is renamed when the checked names already fit; 255 is the limit the
                    // messages name.
                    if (GetArchivesLength() < 255)
                    {
                        MessageBox.Show(this,"Имена архивов не превышают 255 символов и не нуждаются в укорочении");
                        return;
                    }
                    //Убираем пробелы, тире и подчеркивания
                    for (int i = 0; i < chklstbxArchives.Items.Count; i++)
                    {
                        if (chklstbxArchives.Items[i].Selected == false) continue;
                        string path = OblivionOptions.DataPath + chklstbxArchives.Items[i].Text;

                        if (!System.IO.File.Exists(path)) continue;

                        string FilePath = System.IO.Path.GetDirectoryName(path);
                        string FileName = System.IO.Path.GetFileName(path);
                        // Example: 'My-Mod_Textures 1.bsa' becomes 'MyModTextures1.bsa'.
                        string NewFileName = FileName.Replace(" ", "").Replace("-", "").Replace("_", "");
                        // A result of five characters or fewer, such as a one-letter name with its
                        // extension, is not applied.
                        if (NewFileName.Length <= 5)
                            continue;

                        // File.Move throws when the new name is already taken; the catch below
                        // then ends the whole process, and earlier renames stay in place.
                        System.IO.File.Move(path, FilePath + "\\" + NewFileName);
                        chklstbxArchives.Items[i].Text = NewFileName;
                    }

                    // Each renamed item carries its new name and keeps its check and selection, so
                    // the lengths are measured on the new names.
                    if (GetArchivesLength() < 255)
                    {
                        MessageBox.Show(this, "Имена архивов укорочены и не превышают 255 символов");
                        return;
                    }
                    for (int i = 0; i < chklstbxArchives.Items.Count; i++)
                    {
                        if (chklstbxArchives.Items[i].Selected == false) continue;
                        string path = OblivionOptions.DataPath + chklstbxArchives.Items[i].Text;

                        if (!System.IO.File.Exists(path)) continue;

                        string FilePath = System.IO.Path.GetDirectoryName(path);
                        string FileName = System.IO.Path.GetFileName(path);
                        // Second stage, reached only when the total is still too long: the word is
                        // removed wherever it appears, with case counted.
                        string NewFileName = FileName.Replace("Oblivion", "");
                        if (NewFileName.Length <= 5)
                            continue;

                        System.IO.File.Move(path, FilePath + "\\" + NewFileName);
                        chklstbxArchives.Items[i].Text = NewFileName;
                    }

                    //3. часть - укорачиваем имена файлов обрезая сзади
                    int AllLength = GetArchivesLength();
                    if (AllLength < 255)
                    {
                        MessageBox.Show(this, "Имена архивов укорочены и не превышают 255 символов");
                        return;
                    }
                    bool FilesNotChanged = false;

                    // Repeats while the total is still 255 or more and the last pass renamed at
                    // least one file; a pass in which no selected file can be shortened ends the
                    // loop.
                    while (AllLength > 254 && FilesNotChanged == false)
                    {
                        FilesNotChanged = true;
                        //Откорачиваем имена
                        for (int i = 0; i < chklstbxArchives.Items.Count; i++)
                        {

                            if (chklstbxArchives.Items[i].Selected == false) continue;
                            string path = OblivionOptions.DataPath + chklstbxArchives.Items[i].Text;

                            if (!System.IO.File.Exists(path)) continue;

                            string FilePath = System.IO.Path.GetDirectoryName(path);
                            string FileName = System.IO.Path.GetFileName(path);

                            if (FileName.Length >= 6)
                            {
                                // Removes the fifth character from the end, the one just before a
                                // four-character extension such as .bsa: 'abcdef.bsa' becomes
                                // 'abcde.bsa'. Each pass shortens each selected name by one
                                // character.
                                string NewFileName = FileName.Remove(FileName.Length - 5, 1);
                                //Перемещаем (переименовываем) файл, при этом его копия
                                //уже может оставться с измененным именем
                                System.IO.File.Move(path, FilePath + "\\" + NewFileName);
                                chklstbxArchives.Items[i].Text = NewFileName;
                                FilesNotChanged = false; //Если файлы не перемещены, то это плохо
                            }
                        }
                        AllLength = GetArchivesLength();
                    }
                    MessageBox.Show(this, "Имена архивов укорочены.");
                }
                catch (Exception ex)
                {
                    Log.Write("CutArchivesNames error: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Returns false when a copy fails. A cancelled folder choice copies nothing and returns
        /// true, so the renaming goes on as with the answer "Нет".
        /// </summary>
        private bool BackUpArchives()
        {
            // Overwrites files of the same name in the chosen folder and reports how many were
            // copied.
            try
            {
                if (this.folderBrowserDialog1.ShowDialog() != System.Windows.Forms.DialogResult.OK) return true;
                int CopyCount = 0;
                for (int i = 0; i < chklstbxArchives.Items.Count; i++)
                {
                    if (chklstbxArchives.Items[i].Selected == false) continue;
                    if (System.IO.File.Exists(OblivionOptions.DataPath + chklstbxArchives.Items[i].Text) == false) continue;
                    System.IO.File.Copy(OblivionOptions.DataPath + chklstbxArchives.Items[i].Text, this.folderBrowserDialog1.SelectedPath + "\\" + chklstbxArchives.Items[i].Text, true);
                    CopyCount++;
                }
                MessageBox.Show(this, CopyCount + " файлов скопировано.");
                return true;
            }
            catch (Exception ex)
            {
                Log.Write("BackUpArchives error: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Re-reads the archive list with saving off.
        /// </summary>
        private void RefreshArchives()
        {
            bCanSave = false;
            LoadArchives();
            bCanSave = true;
        }
        /// <summary>
        /// Checks or unchecks all archives or only the selected ones, then saves them once.
        /// SaveArchives is called directly because the ItemChecked handler saves nothing while
        /// bCanSave is false.
        /// </summary>
        private void CheckArchives(bool IsChecked, bool IsOnlySelected)
        {
            try
            {
                bCanSave = false;

                for (int i = 0; i < chklstbxArchives.Items.Count; i++)
                {
                    if (IsOnlySelected == false || chklstbxArchives.Items[i].Selected)
                        chklstbxArchives.Items[i].Checked = IsChecked;
                }
                SaveArchives();
                bCanSave = true;
            }
            catch (Exception ex)
            {
                Log.Write("CkeckAllArchives error: " + ex.Message);
            }
        }

        private void обновитьСписокF5ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RefreshArchives();
        }

        private void chklstbxArchives_KeyDown(object sender, KeyEventArgs e)
        {
            // F5, as the menu shows it, with or without Ctrl.
            if (e.KeyCode == Keys.F5)
            {
                RefreshArchives();
            }
            // Ctrl+A checks every archive.
            if (e.Control && e.KeyCode == Keys.A)
            {
                CheckArchives( true,false);
            }
        }

        #region notepad
        /// <summary>
        /// Writes archive names, all or checked only, to a text file in the startup folder,
        /// overwriting it, and opens it the same way as the plugin export.
        /// </summary>
        private void ExportArchivesListToNotepad(bool IsOnlyChecked)
        {
            try
            {
                string path = IsOnlyChecked ? "CheckedArchives.txt" : "AllArchives.txt";

                System.IO.StreamWriter sw = new System.IO.StreamWriter(Application.StartupPath + "\\" + path, false);
                for (int i = 0; i < chklstbxArchives.Items.Count; i++)
                {
                    if (IsOnlyChecked == true)
                    {
                        if (chklstbxArchives.Items[i].Checked)
                            sw.WriteLine(chklstbxArchives.Items[i].Text);
                    }
                    else
                        sw.WriteLine(chklstbxArchives.Items[i].Text);
                }
                sw.Close();
                System.Diagnostics.Process.Start(Application.StartupPath + "\\" + path);
            }
            catch (Exception ex)
            { Log.Write("ExportPluginsListToNotepad error: " + ex.Message); }
        }

        private void всеToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ExportArchivesListToNotepad(false);
        }

        private void чекнутыеToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ExportArchivesListToNotepad(true);
        }

        /// <summary>
        /// Stores the plugin panel width each time the splitter moves; the constructor restores it.
        /// </summary>
        private void spltrArchives_SplitterMoved(object sender, System.Windows.Forms.SplitterEventArgs e)
        {
            Functions.XMLSetMainOptionsValue("PluginsPanelWidth", this.pnlPlugins.Width.ToString());
        }
        #endregion
        #endregion
        #region Plugins events

        /// <summary>
        /// Handles check changes made while the list has focus. The change is first passed to the
        /// header or members, whose own ItemChecked events run before this save, and then the list
        /// is saved.
        /// </summary>
        private void chklstbxPlugins_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (!chklstbxPlugins.Focused) return;
            SelectOrCheckItemsForItem(e.Item, false);
            if (bCanSave) SavePlugins();
        }

        /// <summary>
        /// Under Mono the ListView moves and widens the selection for an arrow key before KeyDown.
        /// An input key skips that, so the move hot keys act on the selection as it was.
        /// </summary>
        private void chklstbxPlugins_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            int index = HotKeysClass.IndexOf(new KeyEventArgs(e.KeyData), "MainPluginsList");
            string Name = index == -1 ? "" : HotKeysClass.HotKeys[index].Name;
            if (Name.Equals("UpPlugins") || Name.Equals("DownPlugins"))
                e.IsInputKey = true;
        }

        /// <summary>
        /// Looks the key up in the hot key table for the MainPluginsList context and runs the named
        /// command; names are compared in lower case and names not listed do nothing.
        /// </summary>
        private void chklstbxPlugins_KeyDown(object sender, KeyEventArgs e)
        {
            int index = HotKeysClass.IndexOf(e, "MainPluginsList");
            if (index == -1)
                return;
            HotKeysClass.HotKeyStruct HotKey = HotKeysClass.HotKeys[index];
            switch (HotKey.Name.ToLower())
            {
                case "downplugins":
                    DownPlugins();
                    break;
                case "upplugins":
                    UpPlugins();
                    break;
                case "refreshplugins":
                    RefreshPlugins();
                    break;
                case "ckeckplugins":
                    CheckPlugins(true, false);
                    break;
                case "removeselectedpluginsfromgroups":
                    RemoveSelectedPluginsFromGroups();
                    break;
                case "replacepluginsingroup":
                    ReplacePluginsInGroup(true);
                    break;
                case "pasteselecteditems":
                    PasteSelectedItems(false);
                    break;
                case "copyselecteditems":
                    CopySelectedItems(false);
                    break;
            }
        }


        /// <summary>
        /// Takes each selected member out of its group, then saves, reloads and hides the headers
        /// left empty.
        /// </summary>
        private void RemoveSelectedPluginsFromGroups()
        {
            try
            {
                for (int i = chklstbxPlugins.Items.Count - 1; i >= 0; i--)
                {
                    if (IsItemIsGroup(this.chklstbxPlugins.Items[i])) continue;
                    if (this.chklstbxPlugins.Items[i].Selected)
                    {
                        chklstbxPlugins.Items[i].Selected = true;
                        if (chklstbxPlugins.Items[i].Tag != null)
                        {
                            int GroupIndex = Functions.ListViewIndexOf(chklstbxPlugins, chklstbxPlugins.Items[i].Tag.ToString());
                            if (GroupIndex != -1)
                                ListViewGroupDeleteItem(chklstbxPlugins.Items[GroupIndex], chklstbxPlugins.Items[i]);
                        }
                    }
                }
                // The reload rebuilds the rows from the stored order with the new group data.
                SavePlugins();
                LoadPlugins();
                RemoveFillGroups();
            }
            catch (Exception ex)
            {
                Log.Write(ex);
            }
        }


        /// <summary>
        /// Opens the SaveFiles dialog for the current profile and ignores its result.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (Main.Profile == "") return;
            Launcher.SaveFiles sf = new Launcher.SaveFiles();
            sf.ShowDialog();
        }

        private void обновитьСписокФайловToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RefreshPlugins();
        }

        /// <summary>
        /// A click refreshes the info box and passes the focused row's selection state to its
        /// header or members.
        /// </summary>
        private void chklstbxPlugins_Click(object sender, EventArgs e)
        {
            ShowPluginInfo();
            SelectOrCheckItemsForItem(chklstbxPlugins.FocusedItem, true);
        }

        private void btnCheckBySave_Click(object sender, EventArgs e)
        {
            SetCheckedPluginsBySave();
        }

        private void расставитьПлагиныПоСохранениюToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetCheckedPluginsBySave();
        }

        /// <summary>
        /// Opens a modal form in which the checked plugins of this profile can be applied to other
        /// profiles. A notice that group settings are not exported is shown first, even when the
        /// export then stops for lack of a profile.
        /// </summary>
        private void экспортироватьПараметрыПлагиновВДругиеПрофилиToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("настройки групп не экспортируются");
            if (Main.Profile == "")
            {
                MessageBox.Show(Main.MainForm, "Необходимо выбрать профиль");
                return;
            }
            string[] Profiles = Functions.ProfilesFromXml();
            // At least two stored profiles are needed: the current one and a target.
            if (Profiles.Length == 0 || Profiles.Length == 1)
            {
                MessageBox.Show(Main.MainForm, "Нет профилей для экспорта");
                return;
            }
            // Only checked plugins are exported, by their file names; group headers are left out.
            System.Collections.Generic.List<string> Plugins = new System.Collections.Generic.List<string>();
            for (int i = 0; i < this.chklstbxPlugins.CheckedItems.Count; i++)
                if (!IsItemIsGroup(this.chklstbxPlugins.CheckedItems[i]))
                    Plugins.Add(Functions.GetPluginOutGroupFormat(this.chklstbxPlugins.CheckedItems[i]));

            // ProfilesCheckListBoxControl gets the source profile and the plugin names and fills
            // the body of a plain BaseForm, which is given the same skin and font as this control.
            ProfilesCheckListBoxControl PC = new ProfilesCheckListBoxControl(Main.Profile, Plugins.ToArray());
            BaseForm a = new BaseForm();
            a.Text = "Экспорт настроек плагинов";
            PC.Parent = a.BFMainPanel;
            PC.Dock = DockStyle.Fill;

            a.StartPosition = FormStartPosition.CenterParent;
            Functions.SetSkin(a.BFMainPanel);
            Functions.SetFont(a.BFMainPanel);
            a.ShowDialog();
        }

        /// <summary>
        /// The link makes the current profile the main one, after confirmation.
        /// </summary>
        private void lblMainProfileLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            SetMainProfile(true);
        }

        /// <summary>
        /// The menu entry clears the main profile; InitializeComponent creates it hidden.
        /// </summary>
        private void применятьПараметрыПрофиляДляВсехToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetMainProfile(false);
        }

        private void всеToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportPluginsListToNotepad(false);
        }

        private void чекнутыеToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportPluginsListToNotepad(true);
        }

        private void всеToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            ShowConflictreport(false, true);
        }

        private void чекнутыеToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            ShowConflictreport(true, true);
        }

        private void всеToolStripMenuItem3_Click(object sender, EventArgs e)
        {
            ShowConflictreport(false, false);
        }

        private void чекнутыеToolStripMenuItem3_Click(object sender, EventArgs e)
        {
            ShowConflictreport(true, false);
        }

        private void вНачалоСпискаToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ReplaceSelectedPlugins(0);
        }

        private void вКонецСпискаToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ReplaceSelectedPlugins(2);
        }

        private void всеCtrlAToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CheckPlugins(true, false);
        }

        private void всеToolStripMenuItem4_Click(object sender, EventArgs e)
        {
            CheckPlugins(false, false);
        }

        private void всеCtrlAToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            CheckArchives( true, false);
        }

        private void выбранныеToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            CheckArchives( true, true);
        }

        private void выделенныеToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CheckPlugins(true, true);
        }

        private void выделенныеToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            CheckPlugins(false, true);
        }

        private void всеToolStripMenuItem5_Click(object sender, EventArgs e)
        {
            CheckArchives(false, false);
        }

        private void выбранныеToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CheckArchives(false, true);
        }

        private void всеToolStripMenuItem6_Click(object sender, EventArgs e)
        {
            ReplacePluginsInGroup(false);
        }

        private void выделенныеToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            ReplacePluginsInGroup(true);
        }

        /// <summary>
        /// Stores the checkbox as '1' or '0' in the current profile; LoadArchives setting the box
        /// from the profile also lands here and writes back the stored value.
        /// </summary>
        private void chkbxDisableArchSettings_CheckedChanged(object sender, EventArgs e)
        {
            Functions.XMLSetProfileValue(Main.Profile, "DisableArchivesSettings", this.chkbxDisableArchSettings.Checked ? "1" : "0");
        }

        /// <summary>
        /// Same for the plugin checkbox, which LoadPlugins sets from the profile's
        /// DisablePluginsSettings value.
        /// </summary>
        private void chkbxDisablePluginsSettings_CheckedChanged(object sender, EventArgs e)
        {
            Functions.XMLSetProfileValue(Main.Profile, "DisablePluginsSettings", this.chkbxDisablePluginsSettings.Checked ? "1" : "0");
        }

        /// <summary>
        /// After the arrow keys move the focus, the focused row's selection is passed to its header
        /// or members, as a click does.
        /// </summary>
        private void chklstbxPlugins_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                if (chklstbxPlugins.FocusedItem != null)
                    SelectOrCheck(chklstbxPlugins.FocusedItem, true);
            }
        }
        #region Отрисовка списка плагинов

        /// <summary>
        /// Owner-draw hook that keeps default drawing but styles rows: headers get Main.GroupFont
        /// and members take their header's color, which SavePlugins stores as the group color.
        /// </summary>
        private void chklstbxPlugins_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            if (e.ItemIndex < FirstVisibleIndex)
                FirstVisibleIndex = e.ItemIndex;
            if (e.ItemIndex > LastVisibleIndex)
                LastVisibleIndex = e.ItemIndex;
            e.DrawDefault = true;
            // Mono redraws an item whenever its Font or ForeColor is set, even to the same value,
            // so each is set only when it changes; otherwise drawing never ends.
            if (IsItemIsGroup(e.Item))
            {
                if (e.Item.Font != Main.GroupFont)
                    e.Item.Font = Main.GroupFont;
            }
            else
            {
                if (e.Item.Tag != null)
                {
                    ListViewItem group = GroupForItem(e.Item);
                    if (group == null) return;
                    if (e.Item.ForeColor != group.ForeColor)
                        e.Item.ForeColor = group.ForeColor;
                }
            }

        }
        #endregion

        /// <summary>
        /// A drop moves the current selection in front of the row under the cursor; a drop outside
        /// any row, or onto the first selected row, does nothing.
        /// </summary>
        private void chklstbxPlugins_DragDrop(object sender, DragEventArgs e)
        {
            if (chklstbxPlugins.SelectedItems.Count < 1) 
                return;

            Point p = chklstbxPlugins.PointToClient(new Point(e.X, e.Y));
            ListViewItem target = chklstbxPlugins.GetItemAt(p.X, p.Y);
            if (target == null)
                return;
            int index = target.Index;

            int i = chklstbxPlugins.SelectedItems[0].Index;
            if (index == i)
                return;

            MoveSelectedPlugins(index);
        }

        /// <summary>
        /// DoDragDrop returns only after the drop has been handled, so the selected names are
        /// copied after chklstbxPlugins_DragDrop has already moved the rows.
        /// </summary>
        private void chklstbxPlugins_ItemDrag(object sender, ItemDragEventArgs e)
        {
            chklstbxPlugins.DoDragDrop(e.Item, DragDropEffects.Move );
            CopySelectedItems(true);
        }

        /// <summary>
        /// Accepts any drag as a move; the drop handler itself checks for a target row.
        /// </summary>
        private void chklstbxPlugins_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }
        private void GetFirstVisibleIndex()
        {
        }
        #endregion

        /// <summary>
        /// With OwnerDraw on, column headers are painted only through this event, so default
        /// drawing is requested.
        /// </summary>
        private void chklstbxPlugins_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
        }

        /// <summary>
        /// Wired to btnAcceptNow.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            AcceptPluginsSettings();
        }

        private void chklstbxPlugins_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void chklstbxPlugins_MouseLeave(object sender, EventArgs e)
        {
        }

        private void chklstbxPlugins_MouseDown(object sender, MouseEventArgs e)
        {

            
        }

    }
}
#endregion
