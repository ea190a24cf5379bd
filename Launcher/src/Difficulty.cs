/*
 * Dialog that edits Functions.XMLDifficulty for the current profile with a 0–100 slider. The
 * constructor loads the stored value after InitializeComponent has set the default of 50, and
 * every slider change writes straight back. Changes therefore persist even if the window is closed
 * without pressing the button.
 */
namespace Launcher
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class Difficulty : BaseForm
    {
        private Button btnOK;
        private IContainer components;
        private Label lblDifficulty;
        private Panel panel1;
        private Panel pnlMain;
        private TrackBar trcbrDifficulty;

        public Difficulty()
        {
            this.InitializeComponent();
            this.Text = "Настройка сложности профиля \"" + Main.Profile + "\"";
            Functions.SetSkin(this.BFMainPanel);
            Functions.SetFont(this.BFMainPanel);
            // The stored value must lie within 0–100, or TrackBar throws. A value other than 50
            // raises ValueChanged, which refreshes the label and writes the same value back.
            this.trcbrDifficulty.Value = Functions.XMLDifficulty;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Repeats the write already done on each change. DialogResult.OK then closes the form.
            Functions.XMLDifficulty = this.trcbrDifficulty.Value;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnlMain = new Panel();
            this.trcbrDifficulty = new TrackBar();
            this.lblDifficulty = new Label();
            this.panel1 = new Panel();
            this.btnOK = new Button();
            this.BFMainPanel.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.trcbrDifficulty.BeginInit();
            this.panel1.SuspendLayout();
            base.SuspendLayout();
            this.BFMainPanel.Controls.Add(this.pnlMain);
            this.BFMainPanel.Size = new Size(0x18e, 0x47);
            this.pnlMain.BackColor = Color.Transparent;
            this.pnlMain.Controls.Add(this.trcbrDifficulty);
            this.pnlMain.Controls.Add(this.lblDifficulty);
            this.pnlMain.Controls.Add(this.panel1);
            this.pnlMain.Dock = DockStyle.Fill;
            this.pnlMain.Location = new Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new Size(0x18e, 0x47);
            this.pnlMain.TabIndex = 0;
            this.trcbrDifficulty.AutoSize = false;
            this.trcbrDifficulty.BackColor = SystemColors.ActiveBorder;
            this.trcbrDifficulty.Dock = DockStyle.Fill;
            this.trcbrDifficulty.Location = new Point(0, 0);
            this.trcbrDifficulty.Maximum = 100;
            this.trcbrDifficulty.Name = "trcbrDifficulty";
            this.trcbrDifficulty.Size = new Size(0x18e, 0x1c);
            this.trcbrDifficulty.TabIndex = 0x12;
            this.trcbrDifficulty.TickFrequency = 5;
            this.trcbrDifficulty.Value = 50;
            this.trcbrDifficulty.ValueChanged += new EventHandler(this.trcbrDifficulty_ValueChanged);
            this.trcbrDifficulty.MouseUp += new MouseEventHandler(this.trcbrDifficulty_MouseUp);
            this.lblDifficulty.BackColor = SystemColors.ActiveBorder;
            this.lblDifficulty.Dock = DockStyle.Bottom;
            this.lblDifficulty.Font = new Font("Monotype Corsiva", 9f, FontStyle.Italic, GraphicsUnit.Point, 0xcc);
            this.lblDifficulty.Location = new Point(0, 0x1c);
            this.lblDifficulty.Name = "lblDifficulty";
            this.lblDifficulty.Size = new Size(0x18e, 14);
            this.lblDifficulty.TabIndex = 0x13;
            this.lblDifficulty.Text = "50%";
            this.lblDifficulty.TextAlign = ContentAlignment.MiddleCenter;
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 0x2a);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x18e, 0x1d);
            this.panel1.TabIndex = 0;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Font = new Font("Monotype Corsiva", 11.25f, FontStyle.Italic);
            this.btnOK.Location = new Point(0x131, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(0x57, 0x17);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "Закрыть";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x1c0, 0x79);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Name = "Difficulty";
            base.StartPosition = FormStartPosition.CenterParent;
            this.BFMainPanel.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.trcbrDifficulty.EndInit();
            this.panel1.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        private void trcbrDifficulty_MouseUp(object sender, MouseEventArgs e)
        {
            // Moves keyboard focus off the slider after a mouse drag, so arrow keys stop changing
            // the value.
            this.lblDifficulty.Focus();
        }

        private void trcbrDifficulty_ValueChanged(object sender, EventArgs e)
        {
            this.lblDifficulty.Text = this.trcbrDifficulty.Value.ToString() + "%";
            Functions.XMLDifficulty = this.trcbrDifficulty.Value;
        }
    }
}
