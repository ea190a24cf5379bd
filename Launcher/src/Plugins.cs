/*
 * Dialog that hosts a MainControlPlugins filling the window above a bottom bar. The bar holds a
 * close button whose DialogResult is OK, so clicking it ends a modal showing with OK.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace Launcher
{
    public class Plugins : BaseForm
    {
        private IContainer components;
        private Panel panel1;
        private Button btnClose;
        private MainControlPlugins mainControlPlugins1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.mainControlPlugins1 = new Launcher.MainControlPlugins(false);
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.BFMainPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // BFMainPanel
            // 
            this.BFMainPanel.Controls.Add(this.mainControlPlugins1);
            this.BFMainPanel.Controls.Add(this.panel1);
            this.BFMainPanel.Size = new System.Drawing.Size(809, 565);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 532);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(809, 33);
            this.panel1.TabIndex = 2;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClose.Font = new System.Drawing.Font("Monotype Corsiva", 11.25F, System.Drawing.FontStyle.Italic);
            this.btnClose.Location = new System.Drawing.Point(728, 7);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Закрыть";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // mainControlPlugins1
            // 
            this.mainControlPlugins1.bCanSave = false;
            this.mainControlPlugins1.DeleteProfileDockStyle = System.Windows.Forms.DockStyle.Left;
            this.mainControlPlugins1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainControlPlugins1.Location = new System.Drawing.Point(0, 0);
            this.mainControlPlugins1.Name = "mainControlPlugins1";
            this.mainControlPlugins1.Size = new System.Drawing.Size(809, 532);
            this.mainControlPlugins1.TabIndex = 3;
            // 
            // Plugins
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(859, 615);
            this.Name = "Plugins";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Плагины и архивы";
            this.BFMainPanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        public Plugins()
        {
            InitializeComponent();
            
            Functions.SetSkin(this.BFMainPanel);
            Functions.SetFont(this.btnClose);
            // The designer sets bCanSave to false, and the constructor switches it to true only
            // after the skin and the button font have been applied.
            mainControlPlugins1.bCanSave = true;
        }

        private void button1_Click(object sender, EventArgs e)
        {

        }
    }
}
