/*
 * Checks the options dialog: how a first start without settings leads to it and which paths it
 * then stores, and that cancelling it stores nothing. The first test answers the game-folder
 * message with OK and fills the dialog's paths; the second changes two fields and presses Cancel.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Launcher;
using Xunit;

namespace Tests
{
    public class OptionsTests
    {
        [Fact]
        public void FirstStartAsksForTheGameAndStoresUsablePaths()
        {
            // WithSettings: false starts with no stored settings, so the launcher reports the
            // missing game folder and then shows Options.
            Session.Reset(false, WithSettings: false);
            List<string> messages = new List<string>();
            Session.Answer = dialog =>
            {
                if (!(dialog is Options))
                {
                    messages.Add(Session.Message(dialog));
                    return Session.Press(dialog, "OK");
                }
                Session.Find<TextBox>(dialog, "txtbxGamePath").Text = Session.Game;
                // The profile path is given with a trailing "/"; after the restart the dialog
                // shows it, like the game path, ending in a backslash.
                Session.Find<TextBox>(dialog, "txtbxProfilePath").Text = Session.Profile + "/";
                Session.Find<TextBox>(dialog, "txtbxPluginsFile").Text = Session.PluginsTxt;
                Session.Click(dialog, "btnOK");
                return true;
            };
            using (Session.Start())
            {
                Assert.Equal(new[] { "Не задана папка с игрой или указана неверно" }, messages);
                Assert.True(Functions.IsOptionsCorrect(), Functions.ErrorString);
                Assert.True(File.Exists(OblivionOptions.GamePath + OblivionOptions.TargetExe));
                Assert.True(File.Exists(OblivionOptions.ProfilePath + "Oblivion.ini"));

                // After Restart the stored paths still lead to the game executable and to the
                // profile's Oblivion.ini.
                Session.Restart();
                Assert.True(File.Exists(OblivionOptions.GamePath + OblivionOptions.TargetExe));
                Assert.True(File.Exists(OblivionOptions.ProfilePath + "Oblivion.ini"));
                using (Options options = new Options())
                {
                    Assert.Equal(Session.Game + "\\", Session.Find<TextBox>(options, "txtbxGamePath").Text);
                    Assert.Equal(Session.Profile + "\\", Session.Find<TextBox>(options, "txtbxProfilePath").Text);
                    Assert.Equal("Oblivion.exe", Session.Find<TextBox>(options, "txtbxTargetExe").Text);
                }
            }
            Session.AssertNoUnexpectedDialogs();
        }

        [Fact]
        public void CancelKeepsTheOptions()
        {
            Session.Reset(false);
            using (MainForm form = Session.Start())
            {
                Session.Answer = dialog =>
                {
                    // A bad game folder and a changed close-at-run box, then Cancel: neither may
                    // reach the stored settings.
                    Session.Find<TextBox>(dialog, "txtbxGamePath").Text = "/nowhere";
                    Session.Find<CheckBox>(dialog, "chkbxCloseAtRun").Checked = true;
                    Session.Click(dialog, "btnCancel");
                    return true;
                };
                Session.ClickItem(Session.MainMenu(form), "настройкиToolStripMenuItem");

                Assert.Equal(Session.Game, Functions.XMLGetMainOptionsValue("GameDir"));
                Assert.False(Functions.XMLCloseAtRun);
            }
            Session.AssertNoUnexpectedDialogs();
        }
    }
}
