/*
 * Drives the plugin-group features of the plugins panel through the real groups window and context
 * menus, then checks both the profile's stored plugin rows and what the plugin list shows. Each
 * test resets the session with rows built by Session.Row, starts the main form and sets a
 * Session.Answer callback that fills in the dialogs the next click opens. Describe turns each
 * stored row into one string so a whole list can be compared at once. Each test ends by checking
 * that no dialog went unanswered.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Launcher;
using Xunit;

namespace Tests
{
    public class GroupsTests
    {
        /// <summary>
        /// A group row becomes "[name] colour", e.g. "[Blades] Red"; a plugin row becomes "name in
        /// group", with nothing after "in " when it belongs to no group, as in "B.esp in ".
        /// </summary>
        static string Describe(Functions.FileFormat row)
        {
            return row.IsGroup ? "[" + row.FileName + "] " + row.GroupColor.Name : row.FileName + " in " + row.GroupName;
        }

        [Fact]
        public void AddRenameAndDeleteChangeTheProfilePluginList()
        {
            // The profile starts with the red group Weapons, A.esp inside it, and two plugins in
            // no group.
            Session.Reset(true, Session.Plugins(Session.Row("Weapons", false, "", true, "Red"), Session.Row("A.esp", true, "Weapons"),
                Session.Row("Oblivion.esm"), Session.Row("B.esp")));
            using (MainForm form = Session.Start())
            {
                string confirm = null;
                // Any dialog other than the groups window is the delete confirmation; its text is
                // kept for the assertion below and it is answered Да.
                Session.Answer = dialog =>
                {
                    if (!(dialog is GroupsForm))
                    {
                        confirm = Session.Message(dialog);
                        return Session.Press(dialog, "Да");
                    }
                    TextBox name = Session.Find<TextBox>(dialog, "txtbxGroupName");
                    ListView groups = Session.Find<ListView>(dialog, "lvGroups");
                    // Adds Armor, renames the selected Weapons to Blades, then selects and deletes
                    // the new Armor, so only the rename should be left when the window closes.
                    name.Text = "Armor";
                    Session.Click(dialog, "btnAdd");
                    groups.Items.Cast<ListViewItem>().First(item => item.Text == "Weapons").Selected = true;
                    name.Text = "Blades";
                    Session.Click(dialog, "btnRename");
                    groups.Items.Cast<ListViewItem>().First(item => item.Text == "Armor").Selected = true;
                    Session.Click(dialog, "btnDelete");
                    Session.Click(dialog, "btnClose");
                    return true;
                };
                Session.ClickItem(Session.MainMenu(form), "tsmiPluginsGroups");

                Assert.Equal("Удалить группу \"Armor\"?", confirm);
                // A.esp follows its group through the rename, and the deleted Armor leaves no row
                // behind.
                Assert.Equal(new[] { "[Blades] Red", "A.esp in Blades", "Oblivion.esm in ", "B.esp in " },
                    Functions.XMLCurrentProfilePlugins.Select(Describe));
                // The list's header item for the group shows the new name in the group colour.
                ListViewItem header = Session.Find<ListView>(form.MCP, "chklstbxPlugins").Items[0];
                Assert.Equal("[Blades]", header.Text);
                Assert.Equal(Color.Red, header.ForeColor);
            }
            Session.AssertNoUnexpectedDialogs();
        }

        [Fact]
        public void PluginsMoveIntoAColouredGroupAndOut()
        {
            Session.Reset(true, Session.Plugins(Session.Row("Weapons", false, "", true, "Red")));
            using (MainForm form = Session.Start())
            {
                ListView plugins = Session.Find<ListView>(form.MCP, "chklstbxPlugins");
                // Running this item leaves the single group and its red colour in place.
                Session.ClickItem(plugins.ContextMenuStrip, "всеCtrlAToolStripMenuItem");
                Assert.Equal(Color.Red, Functions.XMLPluginGroups.Single().GroupColor);

                Session.Answer = dialog =>
                {
                    Session.Find<ListView>(dialog, "lvGroups").Items[0].Selected = true;
                    Session.Click(dialog, "btnSelect");
                    return true;
                };
                // Items 2 and 3 go into the group picked in the dialog and are then shown indented
                // under its header.
                plugins.Items[2].Selected = true;
                plugins.Items[3].Selected = true;
                Session.ClickItem(plugins.ContextMenuStrip, "выделенныеToolStripMenuItem2");
                Assert.Equal(new[] { "[Weapons]", "     B.esp", "     C.esp", "Oblivion.esm", "A.esp" }, Session.Texts(plugins));
                Assert.Equal(Color.Red, plugins.Items[0].ForeColor);
                // The confirmation gets Да and any other dialog OK; plugins.txt then lists the
                // group's members first, by plain name, with no line for the group header.
                Session.Answer = dialog => Session.Press(dialog, dialog.Text == "Подтвердите действие" ? "Да" : "OK");
                Session.Click(form.MCP, "btnAcceptNow");
                Assert.Equal(new[] { "B.esp", "C.esp", "Oblivion.esm", "A.esp" }, File.ReadAllLines(Session.PluginsTxt));

                // btnOutOfGroup takes the selected B.esp out of Weapons; it lands right after the
                // group, ahead of the plugins in no group.
                Session.Answer = dialog => { Session.Click(dialog, "btnOutOfGroup"); return true; };
                plugins.Items[1].Selected = true;
                Session.ClickItem(plugins.ContextMenuStrip, "выделенныеToolStripMenuItem2");
                Assert.Equal(new[] { "[Weapons] Red", "C.esp in Weapons", "B.esp in ", "Oblivion.esm in ", "A.esp in " },
                    Functions.XMLCurrentProfilePlugins.Select(Describe));

                Session.Answer = dialog =>
                {
                    Session.Find<ListView>(dialog, "lvGroups").Items[0].Selected = true;
                    Session.Click(dialog, "btnSelect");
                    return true;
                };
                // This item puts every plugin, including those in no group, into the group picked
                // in the dialog.
                Session.ClickItem(plugins.ContextMenuStrip, "всеToolStripMenuItem6");
                Assert.Equal(new[] { "[Weapons] Red", "C.esp in Weapons", "B.esp in Weapons", "Oblivion.esm in Weapons", "A.esp in Weapons" },
                    Functions.XMLCurrentProfilePlugins.Select(Describe));
            }
            Session.AssertNoUnexpectedDialogs();
        }
    }
}
