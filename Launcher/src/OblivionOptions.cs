using System;
using System.Windows.Forms;

namespace Launcher
{
	public class OblivionOptions
	{


		/// <summary>
		/// Setters write to the settings file before updating the cache. An empty cache counts as
		/// unread, so an empty setting is read again on every get. The folder setters empty it, so
		/// the next get reads the value back with the separator the getter adds.
		/// </summary>
		private static string _GamePath = "";
		public static string GamePath
		{
			set
			{
				Functions.XMLSetMainOptionsValue("GameDir", value);
				_GamePath = "";
			}
			get
			{
				if (_GamePath.Equals(""))
				{
					_GamePath = Functions.XMLGetMainOptionsValue("GameDir");
					// Every doubled backslash is removed, then one is appended unless the value is
					// empty: D:\Games\Oblivion becomes D:\Games\Oblivion\.
					_GamePath = _GamePath.Replace("\\\\","");
					if (!_GamePath.Equals(""))
						_GamePath += "\\";
				}
				return _GamePath;
			}
		}
		public static string DataPath
		{
			get 
			{
				return GamePath + "\\Data\\";
			}
		}

		private static string _ProfilePath = "";
		public static string ProfilePath
		{
			set
			{
				Functions.XMLSetMainOptionsValue("SaveDir", value);
				_ProfilePath = "";
			}
			get
			{
				if (_ProfilePath.Equals(""))
				{
					_ProfilePath = Functions.XMLGetMainOptionsValue("SaveDir");
					_ProfilePath=_ProfilePath.Replace("\\\\","");
					if (!_ProfilePath.Equals(""))
						_ProfilePath += "\\";
				}
				return _ProfilePath;
			}
		}
		private static string _SavesPath = "";
		public static string SavesPath
		{
			get
			{
				// Built once from ProfilePath and kept, so a later ProfilePath set does not change
				// it.
				if (_SavesPath.Equals(""))
				{
					_SavesPath = ProfilePath + "\\Saves\\";
				}
				return _SavesPath;
			}
		}

		private static string _PluginsFilePath = "";
		public static string PluginsFilePath
		{
			set
			{
				Functions.XMLSetMainOptionsValue("PlugFile", value);
				_PluginsFilePath = value;
			}
			get
			{
				if (_PluginsFilePath.Equals(""))
				{
					_PluginsFilePath = Functions.XMLGetMainOptionsValue("PlugFile");
				}
				return _PluginsFilePath;
			}
		}
		private static string _TargetExe = "";
		public static string TargetExe
		{
			set
			{
				Functions.XMLSetMainOptionsValue("TargetExe", value);
				_TargetExe = value;
			}
			get
			{
				if (_TargetExe.Equals(""))
				{
					_TargetExe = Functions.XMLGetMainOptionsValue("TargetExe");
				}
				return _TargetExe;
			}
		}

		private static string _OblivionIniPath = "";
		public static string OblivionIniPath
		{
			get
			{
				// Cached like SavesPath, so it keeps the first ProfilePath read.
				if (_OblivionIniPath.Equals(""))
				{
					_OblivionIniPath = ProfilePath + "Oblivion.ini";
				}
				return _OblivionIniPath;
			}
		}
	}
}
