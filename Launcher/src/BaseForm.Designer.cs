namespace Launcher
{
    partial class BaseForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The panels' images belong to this form alone; Skin.Image is shared and stays.
            if (disposing)
            {
                foreach (System.Windows.Forms.Panel panel in new System.Windows.Forms.Panel[] { BFLeftTopPanel, BFTopPanel, BFRightTopPanel,
                    BFRightCenterPanel, BFRightBottomPanel, BFBottomPanel, BFLeftBottomPanel, BFLeftCenterPanel, BFMainPanel })
                    if (panel.BackgroundImage != null) panel.BackgroundImage.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseForm));
            this.BFLeftPanel = new System.Windows.Forms.Panel();
            this.BFLeftCenterPanel = new System.Windows.Forms.Panel();
            this.BFLeftBottomPanel = new System.Windows.Forms.Panel();
            this.BFLeftTopPanel = new System.Windows.Forms.Panel();
            this.BFRightPanel = new System.Windows.Forms.Panel();
            this.BFRightCenterPanel = new System.Windows.Forms.Panel();
            this.BFRightBottomPanel = new System.Windows.Forms.Panel();
            this.BFRightTopPanel = new System.Windows.Forms.Panel();
            this.BFBottomPanel = new System.Windows.Forms.Panel();
            this.BFTopPanel = new System.Windows.Forms.Panel();
            this.BFMainPanel = new System.Windows.Forms.Panel();
            this.BFLeftPanel.SuspendLayout();
            this.BFRightPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // BFLeftPanel
            // 
            this.BFLeftPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BFLeftPanel.Controls.Add(this.BFLeftCenterPanel);
            this.BFLeftPanel.Controls.Add(this.BFLeftBottomPanel);
            this.BFLeftPanel.Controls.Add(this.BFLeftTopPanel);
            this.BFLeftPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.BFLeftPanel.Location = new System.Drawing.Point(0, 0);
            this.BFLeftPanel.Name = "BFLeftPanel";
            this.BFLeftPanel.Size = new System.Drawing.Size(25, 243);
            this.BFLeftPanel.TabIndex = 22;
            // 
            // BFLeftCenterPanel
            // 
            this.BFLeftCenterPanel.BackgroundImage = global::Launcher.Properties.Resources.Oblivion_launcher_left;
            this.BFLeftCenterPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BFLeftCenterPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BFLeftCenterPanel.Location = new System.Drawing.Point(0, 25);
            this.BFLeftCenterPanel.Name = "BFLeftCenterPanel";
            this.BFLeftCenterPanel.Size = new System.Drawing.Size(25, 193);
            this.BFLeftCenterPanel.TabIndex = 2;
            // 
            // BFLeftBottomPanel
            // 
            this.BFLeftBottomPanel.BackgroundImage = global::Launcher.Properties.Resources.Oblivion_launcher_left_bottom;
            this.BFLeftBottomPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BFLeftBottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BFLeftBottomPanel.Location = new System.Drawing.Point(0, 218);
            this.BFLeftBottomPanel.Name = "BFLeftBottomPanel";
            this.BFLeftBottomPanel.Size = new System.Drawing.Size(25, 25);
            this.BFLeftBottomPanel.TabIndex = 1;
            // 
            // BFLeftTopPanel
            // 
            this.BFLeftTopPanel.BackgroundImage = global::Launcher.Properties.Resources.Oblivion_launcher_left_top;
            this.BFLeftTopPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BFLeftTopPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.BFLeftTopPanel.Location = new System.Drawing.Point(0, 0);
            this.BFLeftTopPanel.Name = "BFLeftTopPanel";
            this.BFLeftTopPanel.Size = new System.Drawing.Size(25, 25);
            this.BFLeftTopPanel.TabIndex = 0;
            // 
            // BFRightPanel
            // 
            this.BFRightPanel.Controls.Add(this.BFRightCenterPanel);
            this.BFRightPanel.Controls.Add(this.BFRightBottomPanel);
            this.BFRightPanel.Controls.Add(this.BFRightTopPanel);
            this.BFRightPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.BFRightPanel.Location = new System.Drawing.Point(331, 0);
            this.BFRightPanel.Name = "BFRightPanel";
            this.BFRightPanel.Size = new System.Drawing.Size(25, 243);
            this.BFRightPanel.TabIndex = 24;
            // 
            // BFRightCenterPanel
            // 
            this.BFRightCenterPanel.BackgroundImage = global::Launcher.Properties.Resources.Oblivion_launcher_right;
            this.BFRightCenterPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BFRightCenterPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BFRightCenterPanel.Location = new System.Drawing.Point(0, 25);
            this.BFRightCenterPanel.Name = "BFRightCenterPanel";
            this.BFRightCenterPanel.Size = new System.Drawing.Size(25, 193);
            this.BFRightCenterPanel.TabIndex = 2;
            // 
            // BFRightBottomPanel
            // 
            this.BFRightBottomPanel.BackgroundImage = global::Launcher.Properties.Resources.Oblivion_launcher_right_bottom;
            this.BFRightBottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BFRightBottomPanel.Location = new System.Drawing.Point(0, 218);
            this.BFRightBottomPanel.Name = "BFRightBottomPanel";
            this.BFRightBottomPanel.Size = new System.Drawing.Size(25, 25);
            this.BFRightBottomPanel.TabIndex = 1;
            // 
            // BFRightTopPanel
            // 
            this.BFRightTopPanel.BackgroundImage = global::Launcher.Properties.Resources.Oblivion_launcher_right_top;
            this.BFRightTopPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BFRightTopPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.BFRightTopPanel.Location = new System.Drawing.Point(0, 0);
            this.BFRightTopPanel.Name = "BFRightTopPanel";
            this.BFRightTopPanel.Size = new System.Drawing.Size(25, 25);
            this.BFRightTopPanel.TabIndex = 0;
            // 
            // BFBottomPanel
            // 
            this.BFBottomPanel.BackgroundImage = global::Launcher.Properties.Resources.Oblivion_launcher_bottom;
            this.BFBottomPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BFBottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BFBottomPanel.Location = new System.Drawing.Point(25, 218);
            this.BFBottomPanel.Name = "BFBottomPanel";
            this.BFBottomPanel.Size = new System.Drawing.Size(306, 25);
            this.BFBottomPanel.TabIndex = 25;
            // 
            // BFTopPanel
            // 
            this.BFTopPanel.BackgroundImage = global::Launcher.Properties.Resources.Oblivion_laucher_top;
            this.BFTopPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BFTopPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.BFTopPanel.Location = new System.Drawing.Point(25, 0);
            this.BFTopPanel.Name = "BFTopPanel";
            this.BFTopPanel.Size = new System.Drawing.Size(306, 25);
            this.BFTopPanel.TabIndex = 23;
            // 
            // BFMainPanel
            // 
            this.BFMainPanel.BackgroundImage = global::Launcher.Properties.Resources.Oblivion_launcher_background;
            this.BFMainPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BFMainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BFMainPanel.Location = new System.Drawing.Point(25, 25);
            this.BFMainPanel.Name = "BFMainPanel";
            this.BFMainPanel.Size = new System.Drawing.Size(306, 193);
            this.BFMainPanel.TabIndex = 26;
            // 
            // BaseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(356, 243);
            this.Controls.Add(this.BFMainPanel);
            this.Controls.Add(this.BFBottomPanel);
            this.Controls.Add(this.BFTopPanel);
            this.Controls.Add(this.BFRightPanel);
            this.Controls.Add(this.BFLeftPanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "BaseForm";
            this.Shown += new System.EventHandler(this.BaseForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BaseForm_FormClosing);
            this.BFLeftPanel.ResumeLayout(false);
            this.BFRightPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel BFLeftPanel;
        private System.Windows.Forms.Panel BFLeftCenterPanel;
        private System.Windows.Forms.Panel BFLeftBottomPanel;
        private System.Windows.Forms.Panel BFLeftTopPanel;
        private System.Windows.Forms.Panel BFTopPanel;
        private System.Windows.Forms.Panel BFRightPanel;
        private System.Windows.Forms.Panel BFRightCenterPanel;
        private System.Windows.Forms.Panel BFRightBottomPanel;
        private System.Windows.Forms.Panel BFRightTopPanel;
        private System.Windows.Forms.Panel BFBottomPanel;
        public System.Windows.Forms.Panel BFMainPanel;
    }
}
