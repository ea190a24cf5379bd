/*
 * Checks the skin dialog opened from the main menu. It lists the folders under Skins, marks the
 * stored skin, stores the choice on OK and keeps the old one on Cancel. A form created afterwards
 * takes the chosen skin's colours from its Colors.txt.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Launcher;
using Xunit;

namespace Tests
{
    public class SkinTests
    {
        [Fact]
        public void ChosenSkinIsStoredAndItsColoursApplyAtTheNextStart()
        {
            Session.Reset(false);
            string alpha = Path.Combine(Session.ExeDir, "Skins", "Alpha");
            Directory.CreateDirectory(alpha);
            Directory.CreateDirectory(Path.Combine(Session.ExeDir, "Skins", "Beta"));
            // Alpha gets a bitmap for each border piece and the background, while Beta stays an
            // empty folder, yet both are expected in the list.
            foreach (string piece in new[] { "left_top", "top", "right_top", "right", "right_bottom", "bottom", "left_bottom", "left", "background" })
                using (Bitmap bitmap = new Bitmap(4, 4))
                    bitmap.Save(Path.Combine(alpha, piece + ".bmp"), ImageFormat.Bmp);
            File.WriteAllText(Path.Combine(alpha, "Colors.txt"), "BackColor=Navy\nFontColor=Yellow\nGrayFontColor=Olive\n");
            // The static skin colours are saved here and restored in the finally block, so later
            // tests do not inherit Alpha's colours.
            Color[] colours = { Launcher.Skin.BackColor, Launcher.Skin.FontColor, Launcher.Skin.GrayFontColor };

            using (MainForm form = Session.Start())
            {
                // Beta is stored first so that the dialog's initial selection can be checked.
                Functions.XMLSetMainOptionsValue("Skin", "Beta");
                string[] listed = null;
                string marked = null, restart = null;
                Session.Answer = dialog =>
                {
                    // Any dialog other than the skin picker is taken as the restart notice. Its
                    // text is kept and it is answered with the Нет button.
                    if (!(dialog is SkinForm))
                    {
                        restart = Session.Message(dialog);
                        return Session.Press(dialog, "Нет");
                    }
                    ListBox skins = Session.Find<ListBox>(dialog, "lstbxSkins");
                    listed = skins.Items.Cast<string>().ToArray();
                    marked = (string)skins.SelectedItem;
                    skins.SelectedItem = "Alpha";
                    Session.Click(dialog, "btnOK");
                    return true;
                };
                // The click returns only after the modal dialog has closed, so the values captured
                // by the handler are ready for the asserts.
                Session.ClickItem(Session.MainMenu(form), "скиныToolStripMenuItem");

                Assert.Equal(new[] { "Alpha", "Beta" }, listed);
                Assert.Equal("Beta", marked);
                Assert.StartsWith("Настройки скрина полностью вступят в силу только после перезапуска", restart);
                Assert.Equal("Alpha", Functions.XMLGetMainOptionsValue("Skin"));

                // Changing the selection and then pressing Cancel must leave the stored skin at
                // Alpha.
                Session.Answer = dialog =>
                {
                    Session.Find<ListBox>(dialog, "lstbxSkins").SelectedItem = "Beta";
                    Session.Click(dialog, "btnCancel");
                    return true;
                };
                Session.ClickItem(Session.MainMenu(form), "скиныToolStripMenuItem");
                Assert.Equal("Alpha", Functions.XMLGetMainOptionsValue("Skin"));
            }
            try
            {
                // Creating a BaseForm applies the stored skin, and the assert expects Alpha's
                // colours to be the result.
                using (new BaseForm())
                    Assert.Equal(new[] { Color.Navy, Color.Yellow, Color.Olive }, new[] { Launcher.Skin.BackColor, Launcher.Skin.FontColor, Launcher.Skin.GrayFontColor });
            }
            finally
            {
                Launcher.Skin.BackColor = colours[0];
                Launcher.Skin.FontColor = colours[1];
                Launcher.Skin.GrayFontColor = colours[2];
            }
            // Both dialogs were handled by Answer, so the guard should have recorded nothing as
            // unexpected.
            Session.AssertNoUnexpectedDialogs();
        }
    }
}
