/*
 * Form that shows a MainControlSaves control filling the main panel, with an OK button that closes
 * the form with DialogResult.OK. It also builds a context menu and a multiselect file dialog. A
 * handler opens the current profile's save folder in the shell, reports a missing folder to the
 * user, and logs failures instead of throwing.
 */
namespace Launcher
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public class SaveFiles : BaseForm
    {
        private Button btnOK;
        private ContextMenuStrip contextMenuStrip1;
        private IContainer components;
        private MainControlSaves mainControlSaves1;
        private OpenFileDialog openSaveFilesDialog;
        private Panel panel1;
        private Panel pnlMain;
        private ToolStripMenuItem переименоватьToolStripMenuItem;
        private ToolStripMenuItem вернутьToolStripMenuItem;
        private ToolStripMenuItem добавитьToolStripMenuItem;
        private ToolStripMenuItem скрытьToolStripMenuItem;
        private ToolStripMenuItem удалитьToolStripMenuItem;

        public SaveFiles()
        {
            this.InitializeComponent();
            Functions.SetSkin(this.BFMainPanel);
            Functions.SetFont(this.BFMainPanel);
        }

        private void InitializeComponent()
        {
            this.mainControlSaves1 = new MainControlSaves(false);
            this.components = new System.ComponentModel.Container();
            this.pnlMain = new Panel();
            this.panel1 = new Panel();
            this.btnOK = new Button();
            this.openSaveFilesDialog = new OpenFileDialog();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.добавитьToolStripMenuItem = new ToolStripMenuItem();
            this.удалитьToolStripMenuItem = new ToolStripMenuItem();
            this.скрытьToolStripMenuItem = new ToolStripMenuItem();
            this.вернутьToolStripMenuItem = new ToolStripMenuItem();
            this.переименоватьToolStripMenuItem = new ToolStripMenuItem();
            this.BFMainPanel.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.panel1.SuspendLayout();
            base.SuspendLayout();
            this.BFMainPanel.Controls.Add(this.pnlMain);
            this.BFMainPanel.Size = new Size(0x2c3, 0x195);
            this.mainControlSaves1.DeleteProfileDockStyle = DockStyle.Left;
            this.mainControlSaves1.Dock = DockStyle.Fill;
            this.mainControlSaves1.Location = new Point(0, 0);
            this.mainControlSaves1.Name = "mainControlSaves1";
            this.mainControlSaves1.Size = new Size(0x2c3, 0x174);
            this.mainControlSaves1.TabIndex = 0;
            this.openSaveFilesDialog.FileName = "openFileDialog1";
            this.openSaveFilesDialog.Multiselect = true;
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] { this.добавитьToolStripMenuItem, this.удалитьToolStripMenuItem, this.скрытьToolStripMenuItem, this.вернутьToolStripMenuItem, this.переименоватьToolStripMenuItem });
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size(0xa5, 0x88);
            this.добавитьToolStripMenuItem.Name = "добавитьToolStripMenuItem";
            this.добавитьToolStripMenuItem.Size = new Size(0xa4, 0x16);
            this.добавитьToolStripMenuItem.Text = "Добавить";
            this.удалитьToolStripMenuItem.Name = "удалитьToolStripMenuItem";
            this.удалитьToolStripMenuItem.Size = new Size(0xa4, 0x16);
            this.удалитьToolStripMenuItem.Text = "Удалить";
            this.скрытьToolStripMenuItem.Name = "скрытьToolStripMenuItem";
            this.скрытьToolStripMenuItem.Size = new Size(0xa4, 0x16);
            this.скрытьToolStripMenuItem.Text = "Скрыть";
            this.вернутьToolStripMenuItem.Name = "вернутьToolStripMenuItem";
            this.вернутьToolStripMenuItem.Size = new Size(0xa4, 0x16);
            this.вернутьToolStripMenuItem.Text = "Вернуть";
            this.переименоватьToolStripMenuItem.Name = "переименоватьToolStripMenuItem";
            this.переименоватьToolStripMenuItem.Size = new Size(0xa4, 0x16);
            this.переименоватьToolStripMenuItem.Text = "Переименовать";
            this.pnlMain.Controls.Add(this.mainControlSaves1);
            this.pnlMain.Controls.Add(this.panel1);
            this.pnlMain.Dock = DockStyle.Fill;
            this.pnlMain.Location = new Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new Size(0x2c3, 0x195);
            this.pnlMain.TabIndex = 0;
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 0x174);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x2c3, 0x21);
            this.panel1.TabIndex = 1;
            this.btnOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(0x272, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(0x4b, 0x17);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.ClientSize = new Size(0x2f5, 0x1c7);
            base.Name = "SaveFiles";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Файлы сохранений";
            base.Controls.SetChildIndex(this.BFMainPanel, 0);
            this.BFMainPanel.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        private void открытьПапкуСЗаписямиToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // SavesPath must already end in a separator. For example, "C:\Saves\" plus profile
                // "A" gives "C:\Saves\A\".
                string path = OblivionOptions.SavesPath + Main.Profile + @"\";
                if (!Directory.Exists(path))
                {
                    MessageBox.Show("Папка не найдена");
                }
                else
                {
                    // Starting a directory path opens it in the system file browser.
                    Process.Start(path);
                }
            }
            catch (Exception exception)
            {
                // Errors are logged and swallowed, so the form stays open.
                Log.Write("OpenSaveDir error: " + exception.ToString());
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
