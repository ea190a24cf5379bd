namespace Launcher
{
	partial class GroupsControl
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
			this.lvGroups = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.pnlEdit = new System.Windows.Forms.FlowLayoutPanel();
			this.txtbxGroupName = new System.Windows.Forms.TextBox();
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnRename = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnColor = new System.Windows.Forms.Button();
			this.pnlChoose = new System.Windows.Forms.FlowLayoutPanel();
			this.btnSelect = new System.Windows.Forms.Button();
			this.btnOutOfGroup = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.pnlEdit.SuspendLayout();
			this.pnlChoose.SuspendLayout();
			this.SuspendLayout();
			// 
			// lvGroups
			// 
			this.lvGroups.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
			this.lvGroups.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvGroups.FullRowSelect = true;
			this.lvGroups.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.lvGroups.HideSelection = false;
			this.lvGroups.MultiSelect = false;
			this.lvGroups.Name = "lvGroups";
			this.lvGroups.TabIndex = 1;
			this.lvGroups.UseCompatibleStateImageBehavior = false;
			this.lvGroups.View = System.Windows.Forms.View.Details;
			this.lvGroups.SelectedIndexChanged += new System.EventHandler(this.lvGroups_SelectedIndexChanged);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Width = 320;
			// 
			// pnlEdit
			// 
			this.pnlEdit.AutoSize = true;
			this.pnlEdit.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.pnlEdit.BackColor = System.Drawing.Color.Transparent;
			this.pnlEdit.Controls.Add(this.txtbxGroupName);
			this.pnlEdit.Controls.Add(this.btnAdd);
			this.pnlEdit.Controls.Add(this.btnRename);
			this.pnlEdit.Controls.Add(this.btnDelete);
			this.pnlEdit.Controls.Add(this.btnColor);
			this.pnlEdit.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlEdit.Name = "pnlEdit";
			this.pnlEdit.TabIndex = 0;
			// 
			// txtbxGroupName
			// 
			this.txtbxGroupName.Name = "txtbxGroupName";
			this.txtbxGroupName.Size = new System.Drawing.Size(330, 22);
			this.txtbxGroupName.TabIndex = 0;
			// 
			// btnAdd
			// 
			this.btnAdd.AutoSize = true;
			this.btnAdd.Image = global::Launcher.Properties.Resources.btnPlus;
			this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.TabIndex = 1;
			this.btnAdd.Text = "Добавить";
			this.btnAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnAdd.UseVisualStyleBackColor = true;
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnRename
			// 
			this.btnRename.AutoSize = true;
			this.btnRename.Name = "btnRename";
			this.btnRename.TabIndex = 2;
			this.btnRename.Text = "Переименовать";
			this.btnRename.UseVisualStyleBackColor = true;
			this.btnRename.Click += new System.EventHandler(this.btnRename_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.AutoSize = true;
			this.btnDelete.Image = global::Launcher.Properties.Resources.btnMinus;
			this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.TabIndex = 3;
			this.btnDelete.Text = "Удалить";
			this.btnDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnDelete.UseVisualStyleBackColor = true;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnColor
			// 
			this.btnColor.AutoSize = true;
			this.btnColor.Image = global::Launcher.Properties.Resources.Control_ColorDialog;
			this.btnColor.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnColor.Name = "btnColor";
			this.btnColor.TabIndex = 4;
			this.btnColor.Text = "Цвет";
			this.btnColor.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnColor.UseVisualStyleBackColor = true;
			this.btnColor.Click += new System.EventHandler(this.btnColor_Click);
			// 
			// pnlChoose
			// 
			this.pnlChoose.AutoSize = true;
			this.pnlChoose.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.pnlChoose.BackColor = System.Drawing.Color.Transparent;
			this.pnlChoose.Controls.Add(this.btnSelect);
			this.pnlChoose.Controls.Add(this.btnOutOfGroup);
			this.pnlChoose.Controls.Add(this.btnClose);
			this.pnlChoose.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlChoose.Name = "pnlChoose";
			this.pnlChoose.TabIndex = 2;
			// 
			// btnSelect
			// 
			this.btnSelect.AutoSize = true;
			this.btnSelect.Image = global::Launcher.Properties.Resources.Checked;
			this.btnSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSelect.Name = "btnSelect";
			this.btnSelect.TabIndex = 0;
			this.btnSelect.Text = "Переместить";
			this.btnSelect.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnSelect.UseVisualStyleBackColor = true;
			this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
			// 
			// btnOutOfGroup
			// 
			this.btnOutOfGroup.AutoSize = true;
			this.btnOutOfGroup.Name = "btnOutOfGroup";
			this.btnOutOfGroup.TabIndex = 1;
			this.btnOutOfGroup.Text = "Убрать из группы";
			this.btnOutOfGroup.UseVisualStyleBackColor = true;
			this.btnOutOfGroup.Click += new System.EventHandler(this.btnOutOfGroup_Click);
			// 
			// btnClose
			// 
			this.btnClose.AutoSize = true;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Name = "btnClose";
			this.btnClose.TabIndex = 2;
			this.btnClose.Text = "Закрыть";
			this.btnClose.UseVisualStyleBackColor = true;
			// 
			// GroupsControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.lvGroups);
			this.Controls.Add(this.pnlChoose);
			this.Controls.Add(this.pnlEdit);
			this.Name = "GroupsControl";
			this.Size = new System.Drawing.Size(342, 273);
			this.pnlEdit.ResumeLayout(false);
			this.pnlEdit.PerformLayout();
			this.pnlChoose.ResumeLayout(false);
			this.pnlChoose.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.ListView lvGroups;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.FlowLayoutPanel pnlEdit;
		private System.Windows.Forms.TextBox txtbxGroupName;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btnRename;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnColor;
		private System.Windows.Forms.FlowLayoutPanel pnlChoose;
		private System.Windows.Forms.Button btnSelect;
		private System.Windows.Forms.Button btnOutOfGroup;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.ColorDialog colorDialog1;
	}
}
