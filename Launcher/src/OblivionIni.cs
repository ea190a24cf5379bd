/*
 * Loads the settings file named by OblivionOptions.OblivionIniPath into a two-level tree, lets the
 * user edit one entry's value, and writes the tree back over the same file. The Shown event fills
 * the tree, and each node's Tag keeps its source line index. Selecting a node runs NodeChanged,
 * which splits the entry into the name label and the value box. Typing in the value box runs
 * ValueChanged, which rewrites only the node text; the search box walks the entries through Search
 * and NodeSearch. Saving asks for confirmation, makes backups, then copies every node's text back
 * to its tagged line.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Launcher
{
    /// <summary>
    /// Form that loads the game's settings file into a tree of sections and entries, edits one
    /// entry at a time and writes the tree back to the same path.
    /// </summary>
    public class OblivionIni : BaseForm
    {
        private IContainer components;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TreeView treeViewIni;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.GroupBox grpbxHint;
        private System.Windows.Forms.Label lblHint;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TextBox txtbxValue;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.TextBox txsbxSearch;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Stays false while NodeChanged fills the value box, so that text change does not rewrite
        /// the selected node.
        /// </summary>
        private bool bTxtChange;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Docking places the search row at the top, the buttons at the bottom and the tree in the
        /// space between, with the name, value and hint panel below the tree. The event wiring here
        /// is the only link from the controls to the handlers below.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlMain = new System.Windows.Forms.Panel();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.panel2 = new System.Windows.Forms.Panel();
            this.treeViewIni = new System.Windows.Forms.TreeView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.grpbxHint = new System.Windows.Forms.GroupBox();
            this.lblHint = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.txtbxValue = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.panel5 = new System.Windows.Forms.Panel();
            this.txsbxSearch = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.BFMainPanel.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.grpbxHint.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // BFMainPanel
            // 
            this.BFMainPanel.Controls.Add(this.pnlMain);
            this.BFMainPanel.Size = new System.Drawing.Size(350, 659);
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.Transparent;
            this.pnlMain.Controls.Add(this.splitter2);
            this.pnlMain.Controls.Add(this.panel2);
            this.pnlMain.Controls.Add(this.panel1);
            this.pnlMain.Controls.Add(this.panel4);
            this.pnlMain.Controls.Add(this.panel5);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(350, 659);
            this.pnlMain.TabIndex = 0;
            // 
            // splitter2
            // 
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter2.Location = new System.Drawing.Point(0, 423);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(350, 3);
            this.splitter2.TabIndex = 5;
            this.splitter2.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.treeViewIni);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 26);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(350, 400);
            this.panel2.TabIndex = 3;
            // 
            // treeViewIni
            // 
            this.treeViewIni.BackColor = System.Drawing.Color.Bisque;
            this.treeViewIni.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeViewIni.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewIni.Font = new System.Drawing.Font("Monotype Corsiva", 11.25F, System.Drawing.FontStyle.Italic);
            this.treeViewIni.Location = new System.Drawing.Point(0, 0);
            this.treeViewIni.Name = "treeViewIni";
            this.treeViewIni.Size = new System.Drawing.Size(350, 400);
            this.treeViewIni.TabIndex = 0;
            this.treeViewIni.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewIni_AfterSelect);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.grpbxHint);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 426);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(350, 196);
            this.panel1.TabIndex = 4;
            // 
            // grpbxHint
            // 
            this.grpbxHint.Controls.Add(this.lblHint);
            this.grpbxHint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpbxHint.Font = new System.Drawing.Font("Monotype Corsiva", 11.25F, System.Drawing.FontStyle.Italic);
            this.grpbxHint.Location = new System.Drawing.Point(0, 51);
            this.grpbxHint.Name = "grpbxHint";
            this.grpbxHint.Size = new System.Drawing.Size(350, 145);
            this.grpbxHint.TabIndex = 2;
            this.grpbxHint.TabStop = false;
            this.grpbxHint.Text = "Описание";
            // 
            // lblHint
            // 
            this.lblHint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHint.Location = new System.Drawing.Point(3, 20);
            this.lblHint.Name = "lblHint";
            this.lblHint.Size = new System.Drawing.Size(344, 122);
            this.lblHint.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.txtbxValue);
            this.panel3.Controls.Add(this.lblName);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(350, 51);
            this.panel3.TabIndex = 4;
            // 
            // txtbxValue
            // 
            this.txtbxValue.BackColor = System.Drawing.Color.Bisque;
            this.txtbxValue.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtbxValue.Font = new System.Drawing.Font("Monotype Corsiva", 11.25F, System.Drawing.FontStyle.Italic);
            this.txtbxValue.Location = new System.Drawing.Point(0, 23);
            this.txtbxValue.Name = "txtbxValue";
            this.txtbxValue.ReadOnly = true;
            this.txtbxValue.Size = new System.Drawing.Size(350, 24);
            this.txtbxValue.TabIndex = 5;
            this.txtbxValue.TextChanged += new System.EventHandler(this.txtbxValue_TextChanged_1);
            // 
            // lblName
            // 
            this.lblName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblName.Font = new System.Drawing.Font("Monotype Corsiva", 11.25F, System.Drawing.FontStyle.Italic);
            this.lblName.Location = new System.Drawing.Point(0, 0);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(350, 23);
            this.lblName.TabIndex = 4;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btnSave);
            this.panel4.Controls.Add(this.btnClose);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 622);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(350, 37);
            this.panel4.TabIndex = 6;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Font = new System.Drawing.Font("Monotype Corsiva", 11.25F, System.Drawing.FontStyle.Italic);
            this.btnSave.Location = new System.Drawing.Point(182, 6);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(81, 23);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Сохранить";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Font = new System.Drawing.Font("Monotype Corsiva", 11.25F, System.Drawing.FontStyle.Italic);
            this.btnClose.Location = new System.Drawing.Point(269, 6);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Закрыть";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.txsbxSearch);
            this.panel5.Controls.Add(this.label1);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(350, 26);
            this.panel5.TabIndex = 7;
            // 
            // txsbxSearch
            // 
            this.txsbxSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txsbxSearch.Font = new System.Drawing.Font("Monotype Corsiva", 11.25F, System.Drawing.FontStyle.Italic);
            this.txsbxSearch.Location = new System.Drawing.Point(47, 0);
            this.txsbxSearch.Name = "txsbxSearch";
            this.txsbxSearch.Size = new System.Drawing.Size(303, 24);
            this.txsbxSearch.TabIndex = 1;
            this.txsbxSearch.TextChanged += new System.EventHandler(this.txsbxSearch_TextChanged);
            this.txsbxSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txsbxSearch_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Left;
            this.label1.Font = new System.Drawing.Font("Monotype Corsiva", 11.25F, System.Drawing.FontStyle.Italic);
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Поиск:";
            // 
            // OblivionIni
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 709);
            this.Name = "OblivionIni";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Редактор Oblivion.ini";
            this.Shown += new System.EventHandler(this.OtherSettings_Shown);
            this.BFMainPanel.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.grpbxHint.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.ResumeLayout(false);
        }
        
        /// <summary>
        /// InitializeComponent runs first, so BFMainPanel already holds its controls when it is
        /// passed to Functions.SetSkin and Functions.SetFont.
        /// </summary>
        public OblivionIni()
        {
            InitializeComponent();
            Functions.SetSkin(this.BFMainPanel);
            Functions.SetFont(BFMainPanel);
        }

        /// <summary>
        /// Each node's Tag holds its zero-based line index in the file, which Search compares to
        /// find the next match.
        /// </summary>
        private void FillTree()
        {
            try
            {
                treeViewIni.BeginUpdate();

                string FileName = OblivionOptions.OblivionIniPath;

                if (!File.Exists(FileName))
                {
                    MessageBox.Show(this, "Файл \"" + FileName + "\" не найден");
                    return;
                }

                TreeNode curNode = null;

                // iLine is the index into this array, so the Tag values stay valid only while the
                // file keeps the same line layout until SaveTree reads it again.
                string[] lines = File.ReadAllLines(FileName);

                for (int iLine = 0; iLine < lines.Length; iLine++)
                {
                    // The trimmed text becomes the node text, and SaveTree writes node text back.
                    // Any line that gets a node is therefore saved without its leading and
                    // trailing spaces, even if the user never edited it.
                    string Name = lines[iLine].Trim();

                    // Lines shorter than 3 characters after trimming get no node; saving keeps
                    // them in the file.
                    if (Name.Length < 3) continue;

                    // A line starting with '[' opens a section; the lines after it become that
                    // section's children.
                    if (Name[0] == '[')
                    {
                        curNode = treeViewIni.Nodes.Add(Name);
                        curNode.Tag = iLine;
                    }
                    else
                    {
                        // Lines before the first section have no parent node and are left out of
                        // the tree; saving keeps them in the file.
                        if (curNode == null) continue;

                        TreeNode curFieldNode = curNode.Nodes.Add(Name);
                        curFieldNode.Tag = iLine;
                    }

                }

            }
            catch (Exception ex)
            {
                Log.Write("FillTree error: " + ex.Message);
            }
            finally
            {
                // Also when the file is missing or unreadable, so the tree draws again.
                treeViewIni.EndUpdate();
            }
        }

        private void OtherSettings_Shown(object sender, EventArgs e)
        {
            // The tree is filled once, after the form is first displayed; nodes are never cleared,
            // so the fill is not repeated.
            FillTree();
        }

        /// <summary>
        /// Overwrites any earlier copy, so the backup always holds the file as it was just before
        /// the latest save.
        /// </summary>
        private void CopyIni()
        {
            try
            {
                string FileName = OblivionOptions.OblivionIniPath;

                if (!File.Exists(FileName)) return;

                // The backup folder sits next to the launcher executable and is created on first
                // use.
                string curFolder = Path.GetDirectoryName(Application.ExecutablePath) + @"\WorkFiles\";
                if (!Directory.Exists(curFolder)) Directory.CreateDirectory(curFolder);

                File.Copy(FileName, curFolder + @"\Oblivion.ini.bak", true);
            }
            catch (Exception ex)
            {
                Log.Write("CopyIni error: " + ex.Message);
            }
        }

        private void Hint(string Name)
        {
            try
            {
                // If the lookup throws, the error is only logged and the label keeps the previous
                // entry's hint.
                lblHint.Text = Functions.GetIniHint(Name);
            }
            catch (Exception ex)
            {
                Log.Write("Hint error: " + ex.Message);
            }
        }

        /// <summary>
        /// Only child (entry) nodes are editable; with no selection or with a section selected, the
        /// value box stays read-only and empty.
        /// </summary>
        private void NodeChanged()
        {
            try
            {
                // Cleared first so the Clear and Text assignments below do not trigger
                // ValueChanged on the previous node.
                bTxtChange = false;

                lblName.Text = "";

                txtbxValue.ReadOnly = true;
                txtbxValue.Clear();

                if (treeViewIni.SelectedNode == null) return;

                if (treeViewIni.SelectedNode.Parent == null) return;

                txtbxValue.ReadOnly = false;

                // The name ends at the first '=' and the value is all the rest: "a=b=c" gives name
                // "a" and value "b=c", while "a=" gives name "a" and an empty value.
                string[] values = treeViewIni.SelectedNode.Text.Split(new char[] { '=' }, 2, StringSplitOptions.RemoveEmptyEntries);

                // RemoveEmptyEntries also drops an empty name: "=b" yields only "b", which is
                // shown as the name with an empty value.
                if (values.Length > 0) lblName.Text = values[0];

                if (values.Length > 1) txtbxValue.Text = values[1];

                // The hint is looked up by the name part only, so it stays the same while the
                // value is edited.
                Hint(lblName.Text);

                bTxtChange = true;
            }
            catch (Exception ex)
            {
                Log.Write("NodeChanched error: " + ex.Message);
                // Re-enabled here too so that one failed selection does not block edits to later
                // ones.
                bTxtChange = true;
            }
        }

        private void treeViewIni_AfterSelect(object sender, TreeViewEventArgs e)
        {
            NodeChanged();
        }

        /// <summary>
        /// Rebuilds the selected entry as name=value on every keystroke; the file itself changes
        /// only on save.
        /// </summary>
        private void ValueChanged()
        {
            try
            {
                if (!bTxtChange) return;

                if (treeViewIni.SelectedNode == null) return;

                if (treeViewIni.SelectedNode.Parent == null) return;

                string curFolder = Path.GetDirectoryName(Application.ExecutablePath) + @"\WorkFiles\";
                if (!Directory.Exists(curFolder)) Directory.CreateDirectory(curFolder);

                // The node is rebuilt from the label and the box, so an entry with no '=' such as
                // "abc" becomes "abc=" after its first edit.
                treeViewIni.SelectedNode.Text = lblName.Text + "=" + txtbxValue.Text;
            }
            catch (Exception ex)
            {
                Log.Write("ValueChanged error: " + ex.Message);
            }
        }

        /// <summary>
        /// Also fires for the Clear and Text assignments in NodeChanged; the bTxtChange check in
        /// ValueChanged filters those out.
        /// </summary>
        private void txtbxValue_TextChanged_1(object sender, EventArgs e)
        {
            ValueChanged();
        }

        /// <summary>
        /// Closes without saving, so any node edits that were not saved are lost.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Case-insensitive substring match over the direct children of one section.
        /// </summary>
        private TreeNode NodeSearch(bool IsNew, TreeNode Node)
        {
            try
            {
                // The text is trimmed and lowercased on every call, and each node's text is
                // lowercased the same way, which makes the match case-insensitive.
                string SearchString = txsbxSearch.Text.Trim().ToLower();

                for (int iNode = 0; iNode < Node.Nodes.Count; iNode++)
                {
                    TreeNode curNode = Node.Nodes[iNode];

                    string curStr = curNode.Text.ToLower().Trim();

                    if (curStr.IndexOf(SearchString) != -1)
                    {
                        // A new search takes the first match; a repeat search (Enter) takes only a
                        // match whose line index is past the selected node's.
                        if (treeViewIni.SelectedNode == null || IsNew || (int)treeViewIni.SelectedNode.Tag < (int)curNode.Tag)
                        {
                            treeViewIni.SelectedNode = curNode;
                            // Focusing the tree shows the selection, then focus goes back so the
                            // user can keep typing.
                            treeViewIni.Focus();
                            txsbxSearch.Focus();
                            // A non-null result tells Search to stop scanning the remaining
                            // sections.
                            return curNode;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Write("NodeSearch error: " + ex.Message);
            }

            // Reached when no child matches or when an exception was logged; either way Search
            // goes on to the next section.
            return null;
        }

        /// <summary>
        /// If no section yields a match, the first section is selected, so the next Enter search
        /// starts over from the top.
        /// </summary>
        private void Search(bool IsNew)
        {
            try
            {
                // Text of only spaces passes this check but trims to an empty string. IndexOf
                // finds an empty string in every entry, so the first entry is selected.
                if (txsbxSearch.Text == "") return;

                if (treeViewIni.Nodes.Count == 0) return;

                // NodeSearch looks only at a section's children, so section header text never
                // matches.
                for (int iNode = 0; iNode < treeViewIni.Nodes.Count; iNode++)
                {
                    TreeNode curNode = NodeSearch(IsNew, treeViewIni.Nodes[iNode]);

                    if (curNode != null) return;
                }

                treeViewIni.SelectedNode = treeViewIni.Nodes[0];
                treeViewIni.Focus();
                txsbxSearch.Focus();
            }
            catch (Exception ex)
            {
                Log.Write("Search error: " + ex.Message);
            }
        }

        /// <summary>
        /// Each change to the search text starts a new search, selecting the first matching entry
        /// from the top.
        /// </summary>
        private void txsbxSearch_TextChanged(object sender, EventArgs e)
        {
            Search(true);
        }

        /// <summary>
        /// KeyData includes modifiers, so only a plain Enter matches; Shift+Enter does not start a
        /// repeat search.
        /// </summary>
        private void txsbxSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves to the next match after the current selection.
            if (e.KeyData == Keys.Return) Search(false);
        }

        private void SaveTree()
        {
            try
            {
                // Nothing is backed up or written unless the user answers Yes.
                if (MessageBox.Show(this, "Сохранить дерево?" + Environment.NewLine + @"Бэкап файла с текущей версией : """ + Path.GetDirectoryName(Application.ExecutablePath) + @"\Oblivion.ini.bak " + @"""", "Подтвердите действие", MessageBoxButtons.YesNo) != System.Windows.Forms.DialogResult.Yes) return;

                // Both backups run before the write so the previous contents survive a failed or
                // unwanted save.
                Functions.BackUpOriginalOblivionIni();

                // CopyIni fails quietly, logging the error, so the write below still runs even if
                // this backup could not be made.
                CopyIni();

                // Each node's text goes back to the line its Tag names; the lines the tree leaves
                // out stay as they are.
                string[] lines = File.ReadAllLines(OblivionOptions.OblivionIniPath);

                // Section headers are written back as well as their entries, so each node in the
                // tree gets its line rewritten.
                for (int iNode = 0; iNode < treeViewIni.Nodes.Count; iNode++)
                {
                    TreeNode curNode = treeViewIni.Nodes[iNode];

                    // If the file on disk now has fewer lines than when the tree was filled, this
                    // index throws. The catch then logs the error before WriteAllLines runs, so
                    // the file is left untouched.
                    lines[(int)curNode.Tag] = curNode.Text;

                    for (int iSubNode = 0; iSubNode < curNode.Nodes.Count; iSubNode++) lines[(int)curNode.Nodes[iSubNode].Tag] = curNode.Nodes[iSubNode].Text;
                }

                // The whole file is rewritten in one call, including every line the tree left out.
                File.WriteAllLines(OblivionOptions.OblivionIniPath, lines);

                // The confirmation is shown only after the write returns without throwing.
                MessageBox.Show(this, "Дерево сохранено");
            }
            catch (Exception ex)
            {
                Log.Write("SaveTree error: " + ex.Message);
            }
        }

        /// <summary>
        /// Save does nothing else, so all confirmation, backup and write logic lives in SaveTree.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveTree();
        }
    }
}
