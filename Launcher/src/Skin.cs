/*
 * Static colors, background image and font shared by the forms. ProfilesControl reads the colors
 * when it draws its combo items.
 */
using System.Drawing;

namespace Launcher
{
	class Skin
	{
		public static Color BackColor = Color.Bisque;
		public static Image Image = Properties.Resources.Oblivion_launcher_background;
		public static Color FontColor = Color.Black;
		public static Color GrayFontColor = Color.Gray;		
		public static Font Font = new Font("Monotype Corsiva", 11.25F, FontStyle.Italic);

	}
}
