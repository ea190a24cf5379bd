namespace Launcher
{
	partial class ProfilesControl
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
			this.grbxProfiles = new System.Windows.Forms.GroupBox();
			this.cmbbxProfiles = new System.Windows.Forms.ComboBox();
			this.btnDeleteProfile = new System.Windows.Forms.Button();
			this.grbxProfiles.SuspendLayout();
			this.SuspendLayout();
			// 
			// grbxProfiles
			// 
			this.grbxProfiles.Controls.Add(this.cmbbxProfiles);
			this.grbxProfiles.Controls.Add(this.btnDeleteProfile);
			this.grbxProfiles.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grbxProfiles.Font = new System.Drawing.Font("Monotype Corsiva", 11.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.grbxProfiles.Location = new System.Drawing.Point(0, 0);
			this.grbxProfiles.Name = "grbxProfiles";
			this.grbxProfiles.Size = new System.Drawing.Size(150, 49);
			this.grbxProfiles.TabIndex = 13;
			this.grbxProfiles.TabStop = false;
			this.grbxProfiles.Text = "\u041F\u0440\u043E\u0444\u0438\u043B\u044C";
			// 
			// cmbbxProfiles
			// 
			this.cmbbxProfiles.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.cmbbxProfiles.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cmbbxProfiles.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbbxProfiles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbbxProfiles.Font = new System.Drawing.Font("Monotype Corsiva", 11.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.cmbbxProfiles.FormattingEnabled = true;
			this.cmbbxProfiles.Items.AddRange(new object[] {
            "Новый.."});
			this.cmbbxProfiles.Location = new System.Drawing.Point(32, 20);
			this.cmbbxProfiles.Name = "cmbbxProfiles";
			this.cmbbxProfiles.Size = new System.Drawing.Size(115, 25);
			this.cmbbxProfiles.TabIndex = 0;
			this.cmbbxProfiles.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbbxProfiles_DrawItem);
			this.cmbbxProfiles.SelectedIndexChanged += new System.EventHandler(this.cmbbxProfiles_SelectedIndexChanged);
			this.cmbbxProfiles.DropDownClosed += new System.EventHandler(this.cmbbxProfiles_DropDownClosed);
			// 
			// btnDeleteProfile
			// 
			this.btnDeleteProfile.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnDeleteProfile.Font = new System.Drawing.Font("Monotype Corsiva", 11.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.btnDeleteProfile.Image = global::Launcher.Properties.Resources._161;
			this.btnDeleteProfile.Location = new System.Drawing.Point(3, 20);
			this.btnDeleteProfile.Name = "btnDeleteProfile";
			this.btnDeleteProfile.Size = new System.Drawing.Size(29, 26);
			this.btnDeleteProfile.TabIndex = 1;
			this.btnDeleteProfile.UseVisualStyleBackColor = true;
			this.btnDeleteProfile.Click += new System.EventHandler(this.btnDeleteProfile_Click);
			// 
			// ProfilesControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.grbxProfiles);
			this.Name = "ProfilesControl";
			this.Size = new System.Drawing.Size(150, 49);
			this.grbxProfiles.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.GroupBox grbxProfiles;
		private System.Windows.Forms.ComboBox cmbbxProfiles;
		private System.Windows.Forms.Button btnDeleteProfile;
	}
}
