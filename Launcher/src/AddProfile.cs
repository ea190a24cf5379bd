/*
 * Dialog that asks for a new profile name. Clicking the create button copies non-empty text into
 * NewProfile and closes the form, so the caller reads NewProfile once the dialog returns.
 */
namespace Launcher
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class AddProfile : BaseForm
    {
        private IContainer components;
        private Panel pnlMain;
        private Button btnCreate;
        private TextBox txtbxNewProfile;
        /// <summary>
        /// Stays empty if the form closes any other way, which lets callers treat an empty value as
        /// cancelled.
        /// </summary>
        public string NewProfile = "";

        public AddProfile()
        {
            this.InitializeComponent();
            Functions.SetSkin(this.BFMainPanel);
            Functions.SetFont(this.BFMainPanel);
        }

        private void btnCreate_Click(object sender, EventArgs e)
        {
            // Only the empty string is rejected; whitespace-only names pass.
            if (this.txtbxNewProfile.Text != "")
            {
                this.NewProfile = this.txtbxNewProfile.Text;
                base.Close();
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

        private void InitializeComponent()
        {
            this.pnlMain = new Panel();
            this.btnCreate = new Button();
            this.txtbxNewProfile = new TextBox();
            this.BFMainPanel.SuspendLayout();
            this.pnlMain.SuspendLayout();
            base.SuspendLayout();
            this.BFMainPanel.Controls.Add(this.pnlMain);
            this.BFMainPanel.Size = new Size(0x10f, 0x30);
            this.pnlMain.Controls.Add(this.btnCreate);
            this.pnlMain.Controls.Add(this.txtbxNewProfile);
            this.pnlMain.Dock = DockStyle.Fill;
            this.pnlMain.Location = new Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new Size(0x10f, 0x30);
            this.pnlMain.TabIndex = 3;
            this.btnCreate.AutoSize = true;
            this.btnCreate.Dock = DockStyle.Right;
            this.btnCreate.Font = new Font("Monotype Corsiva", 11.25f, FontStyle.Italic);
            this.btnCreate.Location = new Point(0xc4, 0x18);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new Size(0x4b, 0x18);
            this.btnCreate.TabIndex = 3;
            this.btnCreate.Text = "Создать";
            this.btnCreate.UseVisualStyleBackColor = true;
            this.btnCreate.Click += new EventHandler(this.btnCreate_Click);
            this.txtbxNewProfile.BackColor = Color.Bisque;
            this.txtbxNewProfile.Dock = DockStyle.Top;
            this.txtbxNewProfile.Font = new Font("Monotype Corsiva", 11.25f, FontStyle.Italic);
            this.txtbxNewProfile.Location = new Point(0, 0);
            this.txtbxNewProfile.Name = "txtbxNewProfile";
            this.txtbxNewProfile.Size = new Size(0x10f, 0x18);
            this.txtbxNewProfile.TabIndex = 2;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = Properties.Resources.Oblivion_launcher_background;
            base.ClientSize = new Size(0x141, 0x62);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Name = "AddProfile";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Новый профиль";
            this.BFMainPanel.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
