using System;
using System.ComponentModel;

using Oblivion.SaveFile.Attributes;
using Oblivion.SaveFile.Exceptions;

namespace Oblivion.SaveFile
{
	/// <summary>
	/// Header of the Oblivion save file.
	/// </summary>
	public class Header
	{
		/// <summary>
		/// Cache - Magic text.
		/// </summary>
		private string	m_magicText;
		/// <summary>
		/// Cache - Version.
		/// </summary>
		private byte	m_version;
		/// <summary>
		/// Cache - Created.
		/// </summary>
		private DateTime m_created;

		// Static cache
		/// <summary>
		/// List of supported Oblivion version numbers.
		/// </summary>
		private static byte[]	s_supportedVersions = new byte[] { 125 };

		/// <summary>
		/// Magic text used to validate the file.
		/// </summary>
		public const string			MagicHeaderText = "TES4SAVEGAME";

		/// <summary>
		/// Gets list of byte values that represents supported Oblivion save file format versions.
		/// </summary>
		public static byte[] SupportedVersions
		{
			get
			{
				return s_supportedVersions;
			}
		}

		/// <summary>
		/// Magic text used to validate the save file.
		/// </summary>
		[Browsable(true),
		Description("Magic text that is used to verify that file is Oblivion save game file.")]
		public string MagicText
		{
			get
			{
				return m_magicText;
			}
		}

		/// <summary>
		///  The Oblivion file version.
		/// </summary>
		[Browsable(true),
		Description("File version number.")]
		public byte Version
		{
			get
			{
				return m_version;
			}
		}

		/// <summary>
		///  The file created date and time.
		/// </summary>
		[Browsable(true),
		Description("When this file was first time created.")]
		public DateTime Created
		{
			get
			{
				return m_created;
			}
		}

		/// <summary>
		/// Constructs the instance of Header class.
		/// </summary>
		/// <param name="magicText">Magic text used to validate the file.</param>
		/// <param name="version">Version number of the file.</param>
		/// <param name="created">Date and time for file creation.</param>
		protected Header(string magicText, byte version, DateTime created)
		{
			if (!IsValidMagicText(magicText))
			{
				throw new ArgumentException(SR.InvalidStream);
			}

			if (!IsVersionSupported(version))
			{
				throw new ArgumentException(SR.UnsupportedVersion(version));
			}

			m_magicText = magicText;
			m_version = version;
			m_created = created;
		}

		/// <summary>
		/// Constructs the instance of Header class with given reader.
		/// </summary>
		/// <param name="reader">Reader from what the header is read.</param>
		protected internal Header(SaveFileReader reader)
		{
			if (reader == null)
			{
				throw new ArgumentNullException("reader");
			}

			// The magic text ends with a zero byte, so a file that lacks one reads to end of
			// stream.
			m_magicText = reader.ReadString0();
			
			if (!IsValidMagicText(MagicText))
			{
				throw new NotSaveFileException(SR.InvalidStream);
			}

			m_version = reader.ReadByte();

			if (!IsVersionSupported(Version))
			{
				throw new NotSupportedVersionException(SR.UnsupportedVersion(Version));
			}

			m_created = reader.ReadDateTime();
			// The file repeats the version as a 4-byte value after the date; both must agree or
			// the stream is rejected.
			uint	version2 = reader.ReadUInt32();

			if (version2 != Version)
			{
				throw new InvalidStreamException(SR.Version2Different(version2, Version));
			}
		}

		/// <summary>
		/// Validates that the given reader contains Header instance.
		/// </summary>
		/// <param name="reader">The reader to validate.</param>
		/// <returns>True if data block is valid, false otherwise.</returns>
		internal static bool IsValid(SaveFileReader reader)
		{
			if (!IsValidMagicText(reader.ReadString0()))
			{
				return false;
			}

			byte	version = reader.ReadByte();

			if (!IsVersionSupported(version))
			{
				return false;
			}
			
			// Bad date fields throw here instead of returning false.
			reader.ReadDateTime();

			if (reader.ReadUInt32() != version)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Checks that magic text is correct.
		/// </summary>
		/// <param name="magicText">Magic text to check.</param>
		/// <returns>True is ok, false if not.</returns>
		private static bool IsValidMagicText(string magicText)
		{
			// Ordinal-sensitive check depends on CompareTo using the current culture; exact text
			// is expected.
			return (magicText.CompareTo(MagicHeaderText) == 0);
		}

		/// <summary>
		/// Checks that given version is supported by current implementation of Header class.
		/// </summary>
		/// <param name="version">Version number to check.</param>
		/// <returns>True if given version is supported, false otherways.</returns>
		private static bool IsVersionSupported(byte version)
		{
			foreach (byte supportedVersion in SupportedVersions)
			{
				if (version == supportedVersion)
				{
					return true;
				}
			}

			return false;
		}
	}
}
