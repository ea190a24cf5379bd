/*
 * Shows a read-only about box. The constructor builds the designer controls, applies the shared
 * skin to BFMainPanel, and then fills the text box with the name, version and author taken from
 * Launcher.About followed by fixed credit lines. It also turns the whole bottom label into a
 * single link. Clicking the link marks it visited and passes its stored address to the shell to
 * open. Errors while filling are logged instead of thrown, so the form still opens.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace Launcher
{
    public class AboutProgram : BaseForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox txtbxAbout;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.LinkLabel lnklblWeb;


        public AboutProgram()
        {
            // InitializeComponent must run first: it creates txtbxAbout and lnklblWeb and adds
            // them to BFMainPanel, so SetSkin gets the panel with its children and FillAbout
            // writes to non-null fields.
            InitializeComponent();
            Launcher.Functions.SetSkin(this.BFMainPanel);
            FillAbout();
        }
        private void FillAbout()
        {
            try
            {
                string sAbout = Launcher.About.Name + " " + Launcher.About.Version + Environment.NewLine +
                 "Автор: " + Launcher.About.Author + Environment.NewLine +
                 "email: author@mail.example" + Environment.NewLine +
                 "icq: 123-456-789" + Environment.NewLine +
                 Environment.NewLine +
                 "жыжы: author.blog.example" + Environment.NewLine +
                 Environment.NewLine +
                 "Благодарности: " + Environment.NewLine +
                 "Example'y за идею; " + Environment.NewLine +
                 "Форумчанам www.tes.ag.ru и www.elderscrolls.net за тестирование и советы; " + Environment.NewLine +
                 "Авторам Save File Viewer за открытые исходные коды" + Environment.NewLine +
                 "Авторам Oblivion Mod Manager за открытые исходные коды" + Environment.NewLine +
                 Environment.NewLine +
                 "Привет Тюмень :)";

                txtbxAbout.Text = sAbout;
                // Start 0 and a length equal to the caption length make the whole caption one
                // link; the 14-character caption gives the range 0 to 13. The address is kept as
                // LinkData and read back by the click handler.
                lnklblWeb.Links.Add(0, lnklblWeb.Text.Length, "http://author-site.example/programs/OblLaunch_About.html");
                // The handler is attached here and not in the designer, so it is hooked once per
                // FillAbout call; the constructor calls FillAbout only once.
                lnklblWeb.LinkClicked += new LinkLabelLinkClickedEventHandler(lnklblWeb_LinkClicked);
            }
            catch (Exception e)
            {
                Launcher.Log.Write(e);
            }
        }

        private void lnklblWeb_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Setting Visited on the entry found in Links makes the label draw it in its visited
            // colour.
            lnklblWeb.Links[lnklblWeb.Links.IndexOf(e.Link)].Visited = true;
                System.Diagnostics.Process.Start(e.Link.LinkData.ToString());
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.txtbxAbout = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lnklblWeb = new System.Windows.Forms.LinkLabel();
            this.BFMainPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // BFMainPanel
            // 
            this.BFMainPanel.Controls.Add(this.panel1);
            this.BFMainPanel.Controls.Add(this.txtbxAbout);
            this.BFMainPanel.Size = new System.Drawing.Size(342, 273);
            // 
            // txtbxAbout
            // 
            this.txtbxAbout.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtbxAbout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtbxAbout.Location = new System.Drawing.Point(0, 0);
            this.txtbxAbout.Multiline = true;
            this.txtbxAbout.Name = "txtbxAbout";
            this.txtbxAbout.ReadOnly = true;
            this.txtbxAbout.Size = new System.Drawing.Size(342, 273);
            this.txtbxAbout.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lnklblWeb);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 251);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(342, 22);
            this.panel1.TabIndex = 2;
            // 
            // lnklblWeb
            // 
            this.lnklblWeb.AutoSize = true;
            this.lnklblWeb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lnklblWeb.Location = new System.Drawing.Point(0, 0);
            this.lnklblWeb.Name = "lnklblWeb";
            this.lnklblWeb.Size = new System.Drawing.Size(93, 13);
            this.lnklblWeb.TabIndex = 2;
            this.lnklblWeb.TabStop = true;
            this.lnklblWeb.Text = "Сайт программы";
            // 
            // AboutProgram
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(392, 323);
            this.Name = "AboutProgram";
            this.Text = "О программе";
            this.BFMainPanel.ResumeLayout(false);
            this.BFMainPanel.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
