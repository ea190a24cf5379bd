/*
 * A modal dialog that edits one launcher entry: a name, a path and launch arguments. A caller can
 * prefill the three text boxes through the Program setter and then show the form. The combo box
 * opens a file or folder picker and writes the choice into the path box. Clicking OK copies the
 * boxes into the public fields, and the Program getter builds its result from those fields. So the
 * caller should read Program only after the dialog returns OK.
 */
namespace Launcher
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class AddProgram : BaseForm
    {
        /// <summary>
        /// These start empty, so until OK has been clicked on this instance, the Program getter
        /// returns three empty strings.
        /// </summary>
        public string _ProgramArguments = "";
        public string _ProgramName = "";
        public string _ProgramPath = "";
        public bool _IsToPanel;
        private Button btnCancel;
        private Button btnOK;
        private ComboBox comboBox1;
        private IContainer components;
        private FolderBrowserDialog folderBrowserDialog1;
        private Label lblArguments;
        private Label lblName;
        private Label lblPath;
        private OpenFileDialog openFileDialog1;
        private Panel panel1;
        private TextBox txtbxArguments;
        private TextBox txtbxName;
        private TextBox txtbxPath;

        public AddProgram()
        {
            this.InitializeComponent();
            // This runs after InitializeComponent, so BFMainPanel already holds panel1 and all its
            // controls when it is passed to these two calls.
            Functions.SetSkin(this.BFMainPanel);
            Functions.SetFont(this.BFMainPanel);
        }

        /// <summary>
        /// btnOK has DialogResult OK, so the form closes after this runs. Only OK copies the
        /// fields; Cancel leaves them as they were.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this._ProgramName = this.txtbxName.Text;
            this._ProgramPath = this.txtbxPath.Text;
            this._ProgramArguments = this.txtbxArguments.Text;
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (this.comboBox1.SelectedIndex)
            {
                // Index 0 is "Файл" (pick a file) and index 1 is "Папка" (pick a folder).
                case 0:
                    if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        // If the picker is cancelled, the path box keeps its current text. The
                        // same holds for the folder case below.
                        this.txtbxPath.Text = this.openFileDialog1.FileName;
                    }
                    break;

                case 1:
                    if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                    {
                        this.txtbxPath.Text = this.folderBrowserDialog1.SelectedPath;
                    }
                    break;
            }
            // Resetting to -1 lets the same item fire SelectedIndexChanged again next time. The
            // reset itself re-enters this handler with -1, which matches no case.
            this.comboBox1.SelectedIndex = -1;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// comboBox1 uses DropDownList, so the user can only choose one of its two items, which are
        /// the only indices the selection handler acts on. txtbxPath stays editable, so a path can
        /// also be typed by hand.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.comboBox1 = new ComboBox();
            this.lblArguments = new Label();
            this.txtbxArguments = new TextBox();
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.lblPath = new Label();
            this.txtbxPath = new TextBox();
            this.txtbxName = new TextBox();
            this.lblName = new Label();
            this.openFileDialog1 = new OpenFileDialog();
            this.folderBrowserDialog1 = new FolderBrowserDialog();
            this.BFMainPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            base.SuspendLayout();
            this.BFMainPanel.Controls.Add(this.panel1);
            this.BFMainPanel.Size = new Size(0x158, 0x113);
            this.panel1.BackColor = Color.Transparent;
            this.panel1.Controls.Add(this.comboBox1);
            this.panel1.Controls.Add(this.lblArguments);
            this.panel1.Controls.Add(this.txtbxArguments);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.lblPath);
            this.panel1.Controls.Add(this.txtbxPath);
            this.panel1.Controls.Add(this.txtbxName);
            this.panel1.Controls.Add(this.lblName);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x158, 0x113);
            this.panel1.TabIndex = 0;
            this.comboBox1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] { "Файл", "Папка" });
            this.comboBox1.Location = new Point(0x112, 0x26);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(0x43, 0x15);
            this.comboBox1.TabIndex = 30;
            this.comboBox1.SelectedIndexChanged += new EventHandler(this.comboBox1_SelectedIndexChanged);
            this.lblArguments.Font = new Font("Monotype Corsiva", 11.25f, FontStyle.Italic);
            this.lblArguments.Location = new Point(3, 0x45);
            this.lblArguments.Name = "lblArguments";
            this.lblArguments.Size = new Size(0x7f, 0x11);
            this.lblArguments.TabIndex = 0x1d;
            this.lblArguments.Text = "Параметры запуска:";
            this.txtbxArguments.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtbxArguments.Font = new Font("Monotype Corsiva", 11.25f, FontStyle.Italic);
            this.txtbxArguments.Location = new Point(0x92, 0x42);
            this.txtbxArguments.Name = "txtbxArguments";
            this.txtbxArguments.Size = new Size(0x7a, 0x18);
            this.txtbxArguments.TabIndex = 0x1c;
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Font = new Font("Monotype Corsiva", 11.25f, FontStyle.Italic);
            this.btnCancel.Location = new Point(0x107, 0xf7);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(0x4b, 0x17);
            this.btnCancel.TabIndex = 0x1b;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Font = new Font("Monotype Corsiva", 11.25f, FontStyle.Italic);
            this.btnOK.Location = new Point(0xb6, 0xf7);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(0x4b, 0x17);
            this.btnOK.TabIndex = 0x1a;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.lblPath.AutoSize = true;
            this.lblPath.Font = new Font("Monotype Corsiva", 11.25f, FontStyle.Italic);
            this.lblPath.Location = new Point(3, 0x29);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new Size(0x48, 0x11);
            this.lblPath.TabIndex = 4;
            this.lblPath.Text = "Запускать:";
            this.txtbxPath.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtbxPath.Font = new Font("Monotype Corsiva", 11.25f, FontStyle.Italic);
            this.txtbxPath.Location = new Point(0x92, 0x26);
            this.txtbxPath.Name = "txtbxPath";
            this.txtbxPath.Size = new Size(0x7a, 0x18);
            this.txtbxPath.TabIndex = 3;
            this.txtbxName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtbxName.Font = new Font("Monotype Corsiva", 11.25f, FontStyle.Italic);
            this.txtbxName.Location = new Point(0x92, 10);
            this.txtbxName.Name = "txtbxName";
            this.txtbxName.Size = new Size(0x7a, 0x18);
            this.txtbxName.TabIndex = 1;
            this.lblName.AutoSize = true;
            this.lblName.Font = new Font("Monotype Corsiva", 11.25f, FontStyle.Italic);
            this.lblName.Location = new Point(3, 13);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(0x6a, 0x11);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Имя программы:";
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Title = "Выберите файл для запуска";
            this.folderBrowserDialog1.Description = "Выберите папку";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x18a, 0x145);
            base.Name = "AddProgram";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Добавление программы";
            this.BFMainPanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            base.ResumeLayout(false);
        }

        private void btnPath_Click(object sender, EventArgs e)
        {
            if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                this.txtbxPath.Text = this.openFileDialog1.FileName;
            }
        }

        /// <summary>
        /// The getter returns the fields stored on OK, not the text boxes. The setter only fills
        /// the text boxes, so reading Program right after setting it still gives the old fields.
        /// </summary>
        internal Functions.ProgramStruct Program
        {
            get
            {
                // A new struct is built on each read from the fields as they are at that moment.
                Functions.ProgramStruct result = new Functions.ProgramStruct();
                result.Name = this._ProgramName;
                result.Path = this._ProgramPath;
                result.Arguments = this._ProgramArguments;
                return result;
            }
            set
            {
                this.txtbxName.Text = value.Name;
                this.txtbxPath.Text = value.Path;
                this.txtbxArguments.Text = value.Arguments;
            }
        }
    }
}
