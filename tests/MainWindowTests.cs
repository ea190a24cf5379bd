using System.Linq;
using System.Windows.Forms;
using Launcher;
using Xunit;

namespace Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void StartsWithEitherCenterPanel()
        {
            Session.Reset(false);
            using (MainForm form = Session.Start())
            {
                Assert.Null(form.MCP);
                Assert.Equal(new[] { "Новый..", "Hero", "Other" }, Session.Find<ComboBox>(form.MCS, "cmbbxProfiles").Items.Cast<string>());
                Assert.Equal(new object[] { "Save 1.ess" }, Session.Find<ListBox>(form.MCS, "lstbxSaveFiles").Items.Cast<object>());
                Assert.Equal("Hero", Session.Find<Label>(form.MCS, "lblCharacterName").Text);
            }

            Session.Reset(true);
            using (MainForm form = Session.Start())
            {
                Assert.Null(form.MCS);
                Assert.Equal(new[] { "Oblivion.esm", "A.esp", "B.esp", "C.esp" }, Session.Texts(Session.Find<ListView>(form.MCP, "chklstbxPlugins")));
                Assert.Equal(new[] { "One.bsa", "Two.bsa" }, Session.Texts(Session.Find<ListView>(form.MCP, "chklstbxArchives")).OrderBy(name => name));
            }
            Session.AssertNoUnexpectedDialogs();
        }
    }
}
