/*
 * Holds the program's version string and display name as static fields.
 */
using System;

namespace Launcher
{
	public static class About
	{
		public static string Version = "v2.07";
		public static string Name = "Oblivion Launcher";
		public static string Author = "Jan Novak aka jnovak";
	}
}
