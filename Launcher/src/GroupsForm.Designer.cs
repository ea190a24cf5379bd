namespace Launcher
{
	partial class GroupsForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupsControl1 = new Launcher.GroupsControl(IsOnlyGroupAction);
			this.BFMainPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// BFMainPanel
			// 
			this.BFMainPanel.Controls.Add(this.groupsControl1);
			this.BFMainPanel.Size = new System.Drawing.Size(342, 273);
			// 
			// groupsControl1
			// 
			this.groupsControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupsControl1.Location = new System.Drawing.Point(0, 0);
			this.groupsControl1.Name = "groupsControl1";
			this.groupsControl1.Size = new System.Drawing.Size(342, 273);
			this.groupsControl1.TabIndex = 0;
			// 
			// GroupsForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(392, 323);
			this.Name = "GroupsForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Группы";
			this.BFMainPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private GroupsControl groupsControl1;
	}
}
