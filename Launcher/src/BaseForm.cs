/*
 * Builds a form framed by nine image panels and swaps their designer images for bitmaps from the
 * chosen skin folder, also filling the shared Skin object's image and colors. The constructor runs
 * InitializeComponent and then LoadSkin, so any panel whose skin file is not reached keeps its
 * designer image. Saved form state is applied through Functions on the first Shown event and
 * written back on FormClosing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.IO;

namespace Launcher
{
    public partial class BaseForm : Form
    {
        /// <summary>
        /// Cleared after the first Shown event, so XMLLoadFormState runs at most once per form
        /// instance.
        /// </summary>
        private bool IsFirstShown = true;
        public BaseForm()
        {
            InitializeComponent();
            // Must follow InitializeComponent, since LoadSkin writes to panels that the designer
            // code creates and would otherwise find null.
            LoadSkin();
        }
        /// <summary>
        /// Drops the image references held by the nine panels and by the shared Skin.Image; the
        /// panel images are disposed in Dispose, not here.
        /// </summary>
        ~BaseForm()
        {
            BFLeftTopPanel.BackgroundImage = null;
            BFTopPanel.BackgroundImage = null;
            BFRightTopPanel.BackgroundImage = null;
            BFRightCenterPanel.BackgroundImage = null;
            BFRightBottomPanel.BackgroundImage = null;
            BFBottomPanel.BackgroundImage = null;
            BFLeftBottomPanel.BackgroundImage = null;
            BFLeftCenterPanel.BackgroundImage = null;
            BFMainPanel.BackgroundImage = null;
            Skin.Image = null;
        }
        public void LoadSkin()
        {
            // Any exception, such as an unreadable file or invalid bitmap, ends loading silently
            // and keeps whatever was applied before it.
            try
            {
                // For a Skin option of "Dark" this gives <exe dir>\Skins\Dark\; if that folder is
                // absent, nothing changes and the designer images and existing Skin colors stay.
                string skinpath = Path.GetDirectoryName(Application.ExecutablePath) + "\\Skins\\" + Functions.XMLGetMainOptionsValue("Skin") + "\\";
                if (!Directory.Exists(skinpath))
                {
                    return;
                }
                // The index comments give the order in which files are checked and loaded, one
                // panel per index.
                String[] filenames = { "left_top", //0
                                       "top", //1
                                       "right_top", //2
                                        "right", //3
                                       "right_bottom", //4
                                       "bottom", //5
                                       "left_bottom", //6
                                       "left", //7
                                       "background" //8
                                     };
                // Loading stops at the first missing file. If right.bmp (index 3) is absent,
                // indices 0–2 are skinned, 3–8 keep designer images, and Skin.Image and the colors
                // are left untouched.
                if (!File.Exists(skinpath + "\\" + filenames[0] + ".bmp"))
                {
                    return;
                }
                BFLeftTopPanel.BackgroundImage = Image.FromStream(new MemoryStream(File.ReadAllBytes(skinpath + "\\" + filenames[0] + ".bmp")));
                if (!File.Exists(skinpath + "\\" + filenames[1] + ".bmp"))
                {
                    return;
                }
                BFTopPanel.BackgroundImage = Image.FromStream(new MemoryStream(File.ReadAllBytes(skinpath + "\\" + filenames[1] + ".bmp")));
                if (!File.Exists(skinpath + "\\" + filenames[2] + ".bmp"))
                {
                    return;
                }
                BFRightTopPanel.BackgroundImage = Image.FromStream(new MemoryStream(File.ReadAllBytes(skinpath + "\\" + filenames[2] + ".bmp")));
                if (!File.Exists(skinpath + "\\" + filenames[3] + ".bmp"))
                {
                    return;
                }
                BFRightCenterPanel.BackgroundImage = Image.FromStream(new MemoryStream(File.ReadAllBytes(skinpath + "\\" + filenames[3] + ".bmp")));
                if (!File.Exists(skinpath + "\\" + filenames[4] + ".bmp"))
                {
                    return;
                }
                BFRightBottomPanel.BackgroundImage = Image.FromStream(new MemoryStream(File.ReadAllBytes(skinpath + "\\" + filenames[4] + ".bmp")));
                if (!File.Exists(skinpath + "\\" + filenames[5] + ".bmp"))
                {
                    return;
                }
                BFBottomPanel.BackgroundImage = Image.FromStream(new MemoryStream(File.ReadAllBytes(skinpath + "\\" + filenames[5] + ".bmp")));
                if (!File.Exists(skinpath + "\\" + filenames[6] + ".bmp"))
                {
                    return;
                }
                BFLeftBottomPanel.BackgroundImage = Image.FromStream(new MemoryStream(File.ReadAllBytes(skinpath + "\\" + filenames[6] + ".bmp")));
                if (!File.Exists(skinpath + "\\" + filenames[7] + ".bmp"))
                {
                    return;
                }
                BFLeftCenterPanel.BackgroundImage = Image.FromStream(new MemoryStream(File.ReadAllBytes(skinpath + "\\" + filenames[7] + ".bmp")));
                if (!File.Exists(skinpath + "\\" + filenames[8] + ".bmp"))
                {
                    return;
                }
                BFMainPanel.BackgroundImage = Image.FromStream(new MemoryStream(File.ReadAllBytes(skinpath + "\\" + filenames[8] + ".bmp")));
                BFMainPanel.BackgroundImageLayout = ImageLayout.Stretch;
                // The background file is opened a second time, so Skin.Image is a separate Image
                // object from BFMainPanel's. Each file is read into memory, which Mono maps like
                // any other path (Image.FromFile hands the path to GDI+ unmapped), so no file stays
                // locked; the panels' images are disposed with the form.
                Skin.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(skinpath + "\\" + filenames[8] + ".bmp")));

                // Colors.txt is read only once all nine bitmaps have loaded; without it, the Skin
                // colors keep their current values.
                if (!File.Exists(skinpath + "\\Colors.txt"))
                {
                    return;
                }
                // Each key is parsed on its own, and a Color.Empty result leaves that Skin color
                // unchanged, so the file may set any subset of the three.
                Color col = Functions.GetColorFromString(Functions.GetIniValue(skinpath + "\\Colors.txt", "BackColor"));
                if (col!=Color.Empty)
                {
                    Skin.BackColor = col;
                }
                col = Functions.GetColorFromString(Functions.GetIniValue(skinpath + "\\Colors.txt", "FontColor"));
                if (col != Color.Empty)
                {
                    Skin.FontColor = col;
                }
                col = Functions.GetColorFromString(Functions.GetIniValue(skinpath + "\\Colors.txt", "GrayFontColor"));
                if (col != Color.Empty)
                {
                    Skin.GrayFontColor = col;
                }
                
            }
            catch
            {
            }
        }
        private void BaseForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // IsNeedSaveStep is false only while the save runs and is set to true afterward
            // whatever it was before; if XMLSaveFormState throws, it stays false.
            Functions.IsNeedSaveStep = false;
            Functions.XMLSaveFormState(this);
            Functions.IsNeedSaveStep = true;
        }

        private void BaseForm_Shown(object sender, EventArgs e)
        {
            // State is loaded only on the first show, so later Shown events leave the current
            // layout as it is.
            if (IsFirstShown)
            {
                Functions.XMLLoadFormState(this);
            }
            IsFirstShown = false;
        }
        
    }
}
