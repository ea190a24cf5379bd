namespace Launcher
{
    partial class MainForm
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.общиеToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.профильToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MainPanel = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.toolStripPrograms = new System.Windows.Forms.ToolStrip();
            this.toolStripMain = new System.Windows.Forms.ToolStrip();
            this.tsbtnSettings = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnSave = new System.Windows.Forms.ToolStripButton();
            this.tsbtnLoad = new System.Windows.Forms.ToolStripSplitButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tssbtnUndo = new System.Windows.Forms.ToolStripSplitButton();
            this.tssbtnRedo = new System.Windows.Forms.ToolStripSplitButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnSkins = new System.Windows.Forms.ToolStripButton();
            this.tsbtnFont = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.MainMenu = new System.Windows.Forms.MenuStrip();
            this.настройкиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.настройкиПрофиляToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.сложностьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSaves = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPlugins = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPluginsGroups = new System.Windows.Forms.ToolStripMenuItem();
            this.сервисToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.сохранитьТекущиеНастройкиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.загрузитьНастToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.последниеСохраненныеToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.выбратьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiView = new System.Windows.Forms.ToolStripMenuItem();
            this.скиныToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.центральнаяПанельToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SavesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PluginsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.удалитьПользователяToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLeft = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRight = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiBottom = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTop = new System.Windows.Forms.ToolStripMenuItem();
            this.шрифтToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.разноеToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.редакторOblivioniniToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.посмотретьPlugintxtToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.открытьПапкуСЗаписямиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPrograms = new System.Windows.Forms.ToolStripMenuItem();
            this.добавитьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSaveFileViewer = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.программаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.списокИзмененийToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.помощьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.оПрограммеToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.проверитьНаНаличиеНовойВерсииToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cnxmnstrpToolBar = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.добавитьToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.добавитьРазделительToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.imglstMain = new System.Windows.Forms.ImageList(this.components);
            this.BFMainPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.toolStripMain.SuspendLayout();
            this.MainMenu.SuspendLayout();
            this.cnxmnstrpToolBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // BFMainPanel
            // 
            this.BFMainPanel.AutoSize = true;
            this.BFMainPanel.BackColor = System.Drawing.Color.Transparent;
            this.BFMainPanel.BackgroundImage = null;
            this.BFMainPanel.Controls.Add(this.MainPanel);
            this.BFMainPanel.Size = new System.Drawing.Size(644, 283);
            // 
            // общиеToolStripMenuItem
            // 
            this.общиеToolStripMenuItem.Name = "общиеToolStripMenuItem";
            this.общиеToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.общиеToolStripMenuItem.Text = "Общие";
            // 
            // профильToolStripMenuItem
            // 
            this.профильToolStripMenuItem.Name = "профильToolStripMenuItem";
            this.профильToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.профильToolStripMenuItem.Text = "Профиль";
            // 
            // MainPanel
            // 
            this.MainPanel.BackColor = System.Drawing.Color.Transparent;
            this.MainPanel.Controls.Add(this.panel1);
            this.MainPanel.Controls.Add(this.MainMenu);
            this.MainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainPanel.Location = new System.Drawing.Point(0, 0);
            this.MainPanel.Name = "MainPanel";
            this.MainPanel.Size = new System.Drawing.Size(644, 283);
            this.MainPanel.TabIndex = 28;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pnlMain);
            this.panel1.Controls.Add(this.toolStripPrograms);
            this.panel1.Controls.Add(this.toolStripMain);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 25);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(644, 258);
            this.panel1.TabIndex = 23;
            // 
            // pnlMain
            // 
            this.pnlMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 50);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(644, 208);
            this.pnlMain.TabIndex = 32;
            // 
            // toolStripPrograms
            // 
            this.toolStripPrograms.AllowItemReorder = true;
            this.toolStripPrograms.Location = new System.Drawing.Point(0, 25);
            this.toolStripPrograms.Name = "toolStripPrograms";
            this.toolStripPrograms.Size = new System.Drawing.Size(644, 25);
            this.toolStripPrograms.Stretch = true;
            this.toolStripPrograms.TabIndex = 34;
            this.toolStripPrograms.MouseClick += new System.Windows.Forms.MouseEventHandler(this.toolStripPrograms_MouseClick);
            this.toolStripPrograms.ItemAdded += new System.Windows.Forms.ToolStripItemEventHandler(this.toolStripPrograms_ItemAdded);
            this.toolStripPrograms.ItemRemoved += new System.Windows.Forms.ToolStripItemEventHandler(this.toolStripPrograms_ItemRemoved);
            // 
            // toolStripMain
            // 
            this.toolStripMain.AllowItemReorder = true;
            this.toolStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnSettings,
            this.toolStripSeparator4,
            this.tsbtnSave,
            this.tsbtnLoad,
            this.toolStripSeparator2,
            this.tssbtnUndo,
            this.tssbtnRedo,
            this.toolStripSeparator1,
            this.tsbtnSkins,
            this.tsbtnFont,
            this.toolStripSeparator3});
            this.toolStripMain.Location = new System.Drawing.Point(0, 0);
            this.toolStripMain.Name = "toolStripMain";
            this.toolStripMain.Size = new System.Drawing.Size(644, 25);
            this.toolStripMain.Stretch = true;
            this.toolStripMain.TabIndex = 35;
            // 
            // tsbtnSettings
            // 
            this.tsbtnSettings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnSettings.Image = global::Launcher.Properties.Resources.settings;
            this.tsbtnSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnSettings.Name = "tsbtnSettings";
            this.tsbtnSettings.Size = new System.Drawing.Size(23, 22);
            this.tsbtnSettings.ToolTipText = "Настройки";
            this.tsbtnSettings.Click += new System.EventHandler(this.tsbtnSettings_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnSave
            // 
            this.tsbtnSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnSave.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnSave.Image")));
            this.tsbtnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnSave.Name = "tsbtnSave";
            this.tsbtnSave.Size = new System.Drawing.Size(23, 22);
            this.tsbtnSave.ToolTipText = "Сохранить текущие настройки";
            this.tsbtnSave.Click += new System.EventHandler(this.tssbtnSave_Click);
            // 
            // tsbtnLoad
            // 
            this.tsbtnLoad.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnLoad.Image = global::Launcher.Properties.Resources.load;
            this.tsbtnLoad.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnLoad.Name = "tsbtnLoad";
            this.tsbtnLoad.Size = new System.Drawing.Size(32, 22);
            this.tsbtnLoad.ToolTipText = "Загрузить последние сохраненные настройки";
            this.tsbtnLoad.ButtonClick += new System.EventHandler(this.tsbtnLoad_ButtonClick);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tssbtnUndo
            // 
            this.tssbtnUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tssbtnUndo.Image = global::Launcher.Properties.Resources.undo;
            this.tssbtnUndo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tssbtnUndo.Name = "tssbtnUndo";
            this.tssbtnUndo.Size = new System.Drawing.Size(32, 22);
            this.tssbtnUndo.Text = "Шаг назад";
            this.tssbtnUndo.ButtonClick += new System.EventHandler(this.tssbtnUndo_ButtonClick);
            // 
            // tssbtnRedo
            // 
            this.tssbtnRedo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tssbtnRedo.Enabled = false;
            this.tssbtnRedo.Image = global::Launcher.Properties.Resources.redo;
            this.tssbtnRedo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tssbtnRedo.Name = "tssbtnRedo";
            this.tssbtnRedo.Size = new System.Drawing.Size(32, 22);
            this.tssbtnRedo.Text = "Шаг вперед";
            this.tssbtnRedo.ButtonClick += new System.EventHandler(this.tssbtnRedo_ButtonClick);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnSkins
            // 
            this.tsbtnSkins.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnSkins.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnSkins.Image")));
            this.tsbtnSkins.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnSkins.Name = "tsbtnSkins";
            this.tsbtnSkins.Size = new System.Drawing.Size(23, 22);
            this.tsbtnSkins.ToolTipText = "Выбор скина";
            this.tsbtnSkins.Click += new System.EventHandler(this.tsbtnSkins_Click);
            // 
            // tsbtnFont
            // 
            this.tsbtnFont.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnFont.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnFont.Image")));
            this.tsbtnFont.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnFont.Name = "tsbtnFont";
            this.tsbtnFont.Size = new System.Drawing.Size(23, 22);
            this.tsbtnFont.ToolTipText = "Выбор шрифта";
            this.tsbtnFont.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // MainMenu
            // 
            this.MainMenu.Font = new System.Drawing.Font("Monotype Corsiva", 11.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.настройкиToolStripMenuItem,
            this.настройкиПрофиляToolStripMenuItem,
            this.сервисToolStripMenuItem,
            this.tsmiView,
            this.разноеToolStripMenuItem,
            this.tsmiPrograms,
            this.программаToolStripMenuItem});
            this.MainMenu.Location = new System.Drawing.Point(0, 0);
            this.MainMenu.Name = "MainMenu";
            this.MainMenu.Size = new System.Drawing.Size(644, 25);
            this.MainMenu.TabIndex = 22;
            this.MainMenu.Text = "menuStrip1";
            // 
            // настройкиToolStripMenuItem
            // 
            this.настройкиToolStripMenuItem.MergeIndex = 0;
            this.настройкиToolStripMenuItem.Name = "настройкиToolStripMenuItem";
            this.настройкиToolStripMenuItem.Size = new System.Drawing.Size(84, 21);
            this.настройкиToolStripMenuItem.Text = "Настройки";
            this.настройкиToolStripMenuItem.Click += new System.EventHandler(this.настройкиToolStripMenuItem_Click);
            // 
            // настройкиПрофиляToolStripMenuItem
            // 
            this.настройкиПрофиляToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.сложностьToolStripMenuItem,
            this.tsmiSaves,
            this.tsmiPlugins,
            this.tsmiPluginsGroups});
            this.настройкиПрофиляToolStripMenuItem.MergeIndex = 1;
            this.настройкиПрофиляToolStripMenuItem.Name = "настройкиПрофиляToolStripMenuItem";
            this.настройкиПрофиляToolStripMenuItem.Size = new System.Drawing.Size(71, 21);
            this.настройкиПрофиляToolStripMenuItem.Text = "Профиль";
            // 
            // сложностьToolStripMenuItem
            // 
            this.сложностьToolStripMenuItem.Name = "сложностьToolStripMenuItem";
            this.сложностьToolStripMenuItem.Size = new System.Drawing.Size(245, 22);
            this.сложностьToolStripMenuItem.Text = "Настройка сложности игры";
            this.сложностьToolStripMenuItem.Click += new System.EventHandler(this.сложностьToolStripMenuItem_Click);
            // 
            // tsmiSaves
            // 
            this.tsmiSaves.Name = "tsmiSaves";
            this.tsmiSaves.Size = new System.Drawing.Size(245, 22);
            this.tsmiSaves.Text = "Сейвы";
            this.tsmiSaves.Click += new System.EventHandler(this.tsmiSaves_Click);
            // 
            // tsmiPlugins
            // 
            this.tsmiPlugins.Name = "tsmiPlugins";
            this.tsmiPlugins.Size = new System.Drawing.Size(245, 22);
            this.tsmiPlugins.Text = "Плагины и архивы";
            this.tsmiPlugins.Click += new System.EventHandler(this.tsmiPlugins_Click);
            // 
            // tsmiPluginsGroups
            // 
            this.tsmiPluginsGroups.Name = "tsmiPluginsGroups";
            this.tsmiPluginsGroups.Size = new System.Drawing.Size(245, 22);
            this.tsmiPluginsGroups.Text = "Группы плагинов";
            this.tsmiPluginsGroups.Click += new System.EventHandler(this.группыToolStripMenuItem_Click);
            // 
            // сервисToolStripMenuItem
            // 
            this.сервисToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.сохранитьТекущиеНастройкиToolStripMenuItem,
            this.загрузитьНастToolStripMenuItem});
            this.сервисToolStripMenuItem.Name = "сервисToolStripMenuItem";
            this.сервисToolStripMenuItem.Size = new System.Drawing.Size(59, 21);
            this.сервисToolStripMenuItem.Text = "Сервис";
            // 
            // сохранитьТекущиеНастройкиToolStripMenuItem
            // 
            this.сохранитьТекущиеНастройкиToolStripMenuItem.Name = "сохранитьТекущиеНастройкиToolStripMenuItem";
            this.сохранитьТекущиеНастройкиToolStripMenuItem.Size = new System.Drawing.Size(266, 22);
            this.сохранитьТекущиеНастройкиToolStripMenuItem.Text = "Сохранить текущие настройки";
            this.сохранитьТекущиеНастройкиToolStripMenuItem.Click += new System.EventHandler(this.сохранитьТекущиеНастройкиToolStripMenuItem_Click);
            // 
            // загрузитьНастToolStripMenuItem
            // 
            this.загрузитьНастToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.последниеСохраненныеToolStripMenuItem,
            this.выбратьToolStripMenuItem});
            this.загрузитьНастToolStripMenuItem.Name = "загрузитьНастToolStripMenuItem";
            this.загрузитьНастToolStripMenuItem.Size = new System.Drawing.Size(266, 22);
            this.загрузитьНастToolStripMenuItem.Text = "Загрузить настройки";
            // 
            // последниеСохраненныеToolStripMenuItem
            // 
            this.последниеСохраненныеToolStripMenuItem.Name = "последниеСохраненныеToolStripMenuItem";
            this.последниеСохраненныеToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.последниеСохраненныеToolStripMenuItem.Text = "Последние сохраненные";
            this.последниеСохраненныеToolStripMenuItem.Click += new System.EventHandler(this.последниеСохраненныеToolStripMenuItem_Click);
            // 
            // выбратьToolStripMenuItem
            // 
            this.выбратьToolStripMenuItem.Name = "выбратьToolStripMenuItem";
            this.выбратьToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.выбратьToolStripMenuItem.Text = "Выбрать...";
            this.выбратьToolStripMenuItem.Click += new System.EventHandler(this.выбратьToolStripMenuItem_Click);
            // 
            // tsmiView
            // 
            this.tsmiView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.скиныToolStripMenuItem,
            this.центральнаяПанельToolStripMenuItem,
            this.удалитьПользователяToolStripMenuItem,
            this.шрифтToolStripMenuItem});
            this.tsmiView.MergeIndex = 2;
            this.tsmiView.Name = "tsmiView";
            this.tsmiView.Size = new System.Drawing.Size(42, 21);
            this.tsmiView.Text = "Вид";
            // 
            // скиныToolStripMenuItem
            // 
            this.скиныToolStripMenuItem.Name = "скиныToolStripMenuItem";
            this.скиныToolStripMenuItem.Size = new System.Drawing.Size(305, 22);
            this.скиныToolStripMenuItem.Text = "Выбор скина..";
            this.скиныToolStripMenuItem.Click += new System.EventHandler(this.скиныToolStripMenuItem_Click);
            // 
            // центральнаяПанельToolStripMenuItem
            // 
            this.центральнаяПанельToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SavesToolStripMenuItem,
            this.PluginsToolStripMenuItem});
            this.центральнаяПанельToolStripMenuItem.Name = "центральнаяПанельToolStripMenuItem";
            this.центральнаяПанельToolStripMenuItem.Size = new System.Drawing.Size(305, 22);
            this.центральнаяПанельToolStripMenuItem.Text = "Центральная панель";
            // 
            // SavesToolStripMenuItem
            // 
            this.SavesToolStripMenuItem.CheckOnClick = true;
            this.SavesToolStripMenuItem.Name = "SavesToolStripMenuItem";
            this.SavesToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.SavesToolStripMenuItem.Text = "Сейвы";
            this.SavesToolStripMenuItem.Click += new System.EventHandler(this.сейвыToolStripMenuItem_Click);
            // 
            // PluginsToolStripMenuItem
            // 
            this.PluginsToolStripMenuItem.CheckOnClick = true;
            this.PluginsToolStripMenuItem.Name = "PluginsToolStripMenuItem";
            this.PluginsToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.PluginsToolStripMenuItem.Text = "Плагины и архивы";
            this.PluginsToolStripMenuItem.Click += new System.EventHandler(this.PluginsToolStripMenuItem_Click);
            // 
            // удалитьПользователяToolStripMenuItem
            // 
            this.удалитьПользователяToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiLeft,
            this.tsmiRight,
            this.tsmiBottom,
            this.tsmiTop});
            this.удалитьПользователяToolStripMenuItem.Name = "удалитьПользователяToolStripMenuItem";
            this.удалитьПользователяToolStripMenuItem.Size = new System.Drawing.Size(305, 22);
            this.удалитьПользователяToolStripMenuItem.Text = "Положение кнопки \"Удалить профиль\"";
            // 
            // tsmiLeft
            // 
            this.tsmiLeft.Name = "tsmiLeft";
            this.tsmiLeft.Size = new System.Drawing.Size(127, 22);
            this.tsmiLeft.Text = "Слева";
            this.tsmiLeft.Click += new System.EventHandler(this.слеваToolStripMenuItem_Click);
            // 
            // tsmiRight
            // 
            this.tsmiRight.Name = "tsmiRight";
            this.tsmiRight.Size = new System.Drawing.Size(127, 22);
            this.tsmiRight.Text = "Справа";
            this.tsmiRight.Click += new System.EventHandler(this.справаToolStripMenuItem_Click);
            // 
            // tsmiBottom
            // 
            this.tsmiBottom.Name = "tsmiBottom";
            this.tsmiBottom.Size = new System.Drawing.Size(127, 22);
            this.tsmiBottom.Text = "Снизу";
            this.tsmiBottom.Click += new System.EventHandler(this.снизуToolStripMenuItem_Click);
            // 
            // tsmiTop
            // 
            this.tsmiTop.Name = "tsmiTop";
            this.tsmiTop.Size = new System.Drawing.Size(127, 22);
            this.tsmiTop.Text = "Сверху";
            this.tsmiTop.Click += new System.EventHandler(this.сверхуToolStripMenuItem_Click);
            // 
            // шрифтToolStripMenuItem
            // 
            this.шрифтToolStripMenuItem.Name = "шрифтToolStripMenuItem";
            this.шрифтToolStripMenuItem.Size = new System.Drawing.Size(305, 22);
            this.шрифтToolStripMenuItem.Text = "Шрифт..";
            this.шрифтToolStripMenuItem.Click += new System.EventHandler(this.шрифтToolStripMenuItem_Click);
            // 
            // разноеToolStripMenuItem
            // 
            this.разноеToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.редакторOblivioniniToolStripMenuItem,
            this.посмотретьPlugintxtToolStripMenuItem,
            this.открытьПапкуСЗаписямиToolStripMenuItem});
            this.разноеToolStripMenuItem.MergeIndex = 3;
            this.разноеToolStripMenuItem.Name = "разноеToolStripMenuItem";
            this.разноеToolStripMenuItem.Size = new System.Drawing.Size(59, 21);
            this.разноеToolStripMenuItem.Text = "Разное";
            // 
            // редакторOblivioniniToolStripMenuItem
            // 
            this.редакторOblivioniniToolStripMenuItem.Name = "редакторOblivioniniToolStripMenuItem";
            this.редакторOblivioniniToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.редакторOblivioniniToolStripMenuItem.Text = "Редактор Oblivion.ini";
            this.редакторOblivioniniToolStripMenuItem.Click += new System.EventHandler(this.разноеToolStripMenuItem_Click);
            // 
            // посмотретьPlugintxtToolStripMenuItem
            // 
            this.посмотретьPlugintxtToolStripMenuItem.Name = "посмотретьPlugintxtToolStripMenuItem";
            this.посмотретьPlugintxtToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.посмотретьPlugintxtToolStripMenuItem.Text = "Посмотреть Plugin.txt";
            this.посмотретьPlugintxtToolStripMenuItem.Click += new System.EventHandler(this.посмотретьPlugintxtToolStripMenuItem_Click);
            // 
            // открытьПапкуСЗаписямиToolStripMenuItem
            // 
            this.открытьПапкуСЗаписямиToolStripMenuItem.Name = "открытьПапкуСЗаписямиToolStripMenuItem";
            this.открытьПапкуСЗаписямиToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.открытьПапкуСЗаписямиToolStripMenuItem.Text = "Открыть папку с записями";
            this.открытьПапкуСЗаписямиToolStripMenuItem.Click += new System.EventHandler(this.открытьПапкуСЗаписямиToolStripMenuItem_Click);
            // 
            // tsmiPrograms
            // 
            this.tsmiPrograms.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.добавитьToolStripMenuItem,
            this.tsmiSaveFileViewer,
            this.toolStripMenuItem3});
            this.tsmiPrograms.MergeIndex = 4;
            this.tsmiPrograms.Name = "tsmiPrograms";
            this.tsmiPrograms.Size = new System.Drawing.Size(88, 21);
            this.tsmiPrograms.Text = "Программы";
            // 
            // добавитьToolStripMenuItem
            // 
            this.добавитьToolStripMenuItem.BackColor = System.Drawing.Color.Transparent;
            this.добавитьToolStripMenuItem.Font = new System.Drawing.Font("Monotype Corsiva", 11.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.добавитьToolStripMenuItem.Name = "добавитьToolStripMenuItem";
            this.добавитьToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.добавитьToolStripMenuItem.Text = "Добавить";
            this.добавитьToolStripMenuItem.Click += new System.EventHandler(this.добавитьToolStripMenuItem_Click);
            // 
            // tsmiSaveFileViewer
            // 
            this.tsmiSaveFileViewer.Name = "tsmiSaveFileViewer";
            this.tsmiSaveFileViewer.Size = new System.Drawing.Size(182, 22);
            this.tsmiSaveFileViewer.Text = "Save File Viewer";
            this.tsmiSaveFileViewer.Click += new System.EventHandler(this.saveFileViewerToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(179, 6);
            // 
            // программаToolStripMenuItem
            // 
            this.программаToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.списокИзмененийToolStripMenuItem,
            this.помощьToolStripMenuItem,
            this.оПрограммеToolStripMenuItem,
            this.проверитьНаНаличиеНовойВерсииToolStripMenuItem});
            this.программаToolStripMenuItem.MergeIndex = 5;
            this.программаToolStripMenuItem.Name = "программаToolStripMenuItem";
            this.программаToolStripMenuItem.Size = new System.Drawing.Size(94, 21);
            this.программаToolStripMenuItem.Text = "О программе";
            // 
            // списокИзмененийToolStripMenuItem
            // 
            this.списокИзмененийToolStripMenuItem.Name = "списокИзмененийToolStripMenuItem";
            this.списокИзмененийToolStripMenuItem.Size = new System.Drawing.Size(291, 22);
            this.списокИзмененийToolStripMenuItem.Text = "Список изменений";
            this.списокИзмененийToolStripMenuItem.Click += new System.EventHandler(this.списокИзмененийToolStripMenuItem_Click_1);
            // 
            // помощьToolStripMenuItem
            // 
            this.помощьToolStripMenuItem.Name = "помощьToolStripMenuItem";
            this.помощьToolStripMenuItem.Size = new System.Drawing.Size(291, 22);
            this.помощьToolStripMenuItem.Text = "Помощь";
            this.помощьToolStripMenuItem.Click += new System.EventHandler(this.помощьToolStripMenuItem_Click);
            // 
            // оПрограммеToolStripMenuItem
            // 
            this.оПрограммеToolStripMenuItem.Name = "оПрограммеToolStripMenuItem";
            this.оПрограммеToolStripMenuItem.Size = new System.Drawing.Size(291, 22);
            this.оПрограммеToolStripMenuItem.Text = "О программе";
            this.оПрограммеToolStripMenuItem.Click += new System.EventHandler(this.оПрограммеToolStripMenuItem_Click);
            // 
            // проверитьНаНаличиеНовойВерсииToolStripMenuItem
            // 
            this.проверитьНаНаличиеНовойВерсииToolStripMenuItem.Name = "проверитьНаНаличиеНовойВерсииToolStripMenuItem";
            this.проверитьНаНаличиеНовойВерсииToolStripMenuItem.Size = new System.Drawing.Size(291, 22);
            this.проверитьНаНаличиеНовойВерсииToolStripMenuItem.Text = "Проверить на наличие новой версии";
            this.проверитьНаНаличиеНовойВерсииToolStripMenuItem.Visible = false;
            this.проверитьНаНаличиеНовойВерсииToolStripMenuItem.Click += new System.EventHandler(this.проверитьНаНаличиеНовойВерсииToolStripMenuItem_Click);
            // 
            // cnxmnstrpToolBar
            // 
            this.cnxmnstrpToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.добавитьToolStripMenuItem1,
            this.добавитьРазделительToolStripMenuItem});
            this.cnxmnstrpToolBar.Name = "cnxmnstrpToolBar";
            this.cnxmnstrpToolBar.Size = new System.Drawing.Size(205, 48);
            // 
            // добавитьToolStripMenuItem1
            // 
            this.добавитьToolStripMenuItem1.Name = "добавитьToolStripMenuItem1";
            this.добавитьToolStripMenuItem1.Size = new System.Drawing.Size(204, 22);
            this.добавитьToolStripMenuItem1.Text = "Добавить кнопку";
            this.добавитьToolStripMenuItem1.Click += new System.EventHandler(this.добавитьToolStripMenuItem1_Click);
            // 
            // добавитьРазделительToolStripMenuItem
            // 
            this.добавитьРазделительToolStripMenuItem.Name = "добавитьРазделительToolStripMenuItem";
            this.добавитьРазделительToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.добавитьРазделительToolStripMenuItem.Text = "Добавить разделитель";
            this.добавитьРазделительToolStripMenuItem.Click += new System.EventHandler(this.добавитьРазделительToolStripMenuItem_Click);
            // 
            // imglstMain
            // 
            this.imglstMain.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglstMain.ImageStream")));
            this.imglstMain.TransparentColor = System.Drawing.Color.Transparent;
            this.imglstMain.Images.SetKeyName(0, "Folder Yellow.ico");
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(694, 333);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(550, 300);
            this.Name = "MainForm";
            this.StyleChanged += new System.EventHandler(this.MainForm_StyleChanged);
            this.Text = "Oblivion launcher";
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MainForm_KeyPress);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
            this.Controls.SetChildIndex(this.BFMainPanel, 0);
            this.BFMainPanel.ResumeLayout(false);
            this.MainPanel.ResumeLayout(false);
            this.MainPanel.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolStripMain.ResumeLayout(false);
            this.toolStripMain.PerformLayout();
            this.MainMenu.ResumeLayout(false);
            this.MainMenu.PerformLayout();
            this.cnxmnstrpToolBar.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStripMenuItem общиеToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem профильToolStripMenuItem;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel MainPanel;
        private System.Windows.Forms.MenuStrip MainMenu;
        private System.Windows.Forms.ToolStripMenuItem настройкиToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem программаToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem списокИзмененийToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem разноеToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem редакторOblivioniniToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem оПрограммеToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem посмотретьPlugintxtToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem помощьToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmiView;
        private System.Windows.Forms.ToolStripMenuItem настройкиПрофиляToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem сложностьToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmiPrograms;
        private System.Windows.Forms.ToolStripMenuItem tsmiSaveFileViewer;
        private System.Windows.Forms.ToolStripMenuItem добавитьToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem открытьПапкуСЗаписямиToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem скиныToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmiSaves;
        private System.Windows.Forms.ToolStripMenuItem tsmiPlugins;
        private System.Windows.Forms.ToolStripMenuItem центральнаяПанельToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SavesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem PluginsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem удалитьПользователяToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmiLeft;
        private System.Windows.Forms.ToolStripMenuItem tsmiRight;
        private System.Windows.Forms.ToolStripMenuItem tsmiBottom;
        private System.Windows.Forms.ToolStripMenuItem tsmiTop;
        private System.Windows.Forms.ToolStripMenuItem шрифтToolStripMenuItem;
        private System.Windows.Forms.FontDialog fontDialog1;
        private System.Windows.Forms.ToolStripMenuItem сервисToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem сохранитьТекущиеНастройкиToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem загрузитьНастToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem последниеСохраненныеToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem выбратьToolStripMenuItem;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ContextMenuStrip cnxmnstrpToolBar;
        private System.Windows.Forms.ToolStripMenuItem добавитьToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem tsmiPluginsGroups;
        private System.Windows.Forms.ImageList imglstMain;
        private System.Windows.Forms.ToolStripMenuItem проверитьНаНаличиеНовойВерсииToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem добавитьРазделительToolStripMenuItem;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.ToolStrip toolStripPrograms;
        private System.Windows.Forms.ToolStrip toolStripMain;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        public System.Windows.Forms.ToolStripSplitButton tssbtnUndo;
        public System.Windows.Forms.ToolStripSplitButton tssbtnRedo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbtnSave;
        private System.Windows.Forms.ToolStripSplitButton tsbtnLoad;
        private System.Windows.Forms.ToolStripButton tsbtnFont;
        private System.Windows.Forms.ToolStripButton tsbtnSkins;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tsbtnSettings;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    }
}
