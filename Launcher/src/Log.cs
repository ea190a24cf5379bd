/*
 * Reports an error text or exception by showing it in a message box and appending it, with the
 * current time, to a log file.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace Launcher
{
	static class Log
	{
		/// <summary>
		/// Временная процедура для отслеживания ошибок
		/// </summary>
		/// <param name="LogString">String</param>
		public static void Write(string LogString)
		{
			MessageBox.Show(LogString);
			// Appends to a file named after the executable path plus "_log.txt". This runs only
			// after the message box is closed.
			StreamWriter sw = new StreamWriter(Application.ExecutablePath + "_log.txt", true);
			sw.WriteLine(DateTime.Now.ToString() + ": " + LogString);
			sw.Close();
		}
		public static void Write(Exception ex)
		{
			MessageBox.Show(ex.ToString());
			StreamWriter sw = new StreamWriter(Application.ExecutablePath + "_log.txt", true);
			sw.WriteLine(DateTime.Now.ToString() + ": " + ex.ToString());
			sw.Close();
		}
	}
}
