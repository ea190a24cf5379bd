/*
 * Holds an opaque block read as a 32-bit length followed by that many bytes; a length above
 * Int32.MaxValue, or one that runs past the end of the stream, makes the read throw.
 */
using System;
using System.ComponentModel;

using Oblivion.SaveFile.Attributes;

namespace Oblivion.SaveFile
{
	/// <summary>
	/// Summary description for UnknownData.
	/// </summary>
	public class UnknownData
	{
		private byte[]			m_data;

		/// <summary>
		/// Data read into file.
		/// </summary>
		[Browsable(true),
		Description("Unknown data after records. Might also be somekind stop mark in record structure.")]
		public byte[] Data
		{
			get
			{
				return m_data;
			}
		}

		protected internal UnknownData(SaveFileReader reader)
		{
			if (reader == null)
			{
				throw new ArgumentNullException("reader");
			}

			m_data = reader.ReadLongBlock();
		}
	}
}
