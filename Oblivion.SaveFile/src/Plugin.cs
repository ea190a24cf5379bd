/*
 * Holds the filename of one plugin listed in a save file, read as a string prefixed with a
 * one-byte length; both constructors reject an empty name.
 */
using System;
using System.ComponentModel;

using Oblivion.SaveFile.Attributes;
using Oblivion.SaveFile.Exceptions;

namespace Oblivion.SaveFile
{
	/// <summary>
	/// Summary description for Plugin.
	/// </summary>
	public class Plugin
	{
		private string		m_filename;
		
		/// <summary>
		/// Plugin's filename that exists when save occurres.
		/// </summary>
		[Browsable(true),
		Description("Plugin's filename that was loaded when game saved.")]
		public string Filename
		{
			get
			{
				return m_filename;
			}
		}

		protected Plugin(string filename)
		{
			if (filename.Length == 0)
			{
				throw new ArgumentException(SR.PluginNameEmpty, "filename");
			}

			m_filename = filename;
		}

		protected internal Plugin(SaveFileReader reader)
		{
			if (reader == null)
			{
				throw new ArgumentNullException("reader");
			}
			// ReadShortString drops a trailing zero byte, so a stored length of 1 whose only byte
			// is 0 gives an empty name and fails the check below.
			m_filename = reader.ReadShortString();

			if (m_filename.Length == 0)
			{
				throw new InvalidStreamException(SR.PluginNameEmpty);
			}
		}
	}
}
