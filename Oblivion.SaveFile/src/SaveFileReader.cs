using System;
using System.IO;
using System.Text;

using Oblivion.SaveFile.Exceptions;

namespace Oblivion.SaveFile
{
	/// <summary>
	/// Summary description for SaveFileReader.
	/// </summary>
	public class SaveFileReader : BinaryReader
	{
		/// <summary>
		/// Shared by every reader; the same encoding decodes all short, zero-ended and fixed-length
		/// strings.
		/// </summary>
		public static Encoding	s_encoding = Encoding.Default;

		private long		m_startPosition;
		private long		m_length;
		private long		m_endPosition;
		private SaveFile	m_saveFile;

		/// <summary>
		/// Bytes left before the end of this reader's window; goes negative if reads run past the
		/// window.
		/// </summary>
		public long DataLeft
		{
			get
			{
				return m_endPosition - BaseStream.Position;
			}
		}

		public long RelativePosition
		{
			get
			{
				return BaseStream.Position - m_startPosition;
			}
		}

		public SaveFile SaveFile
		{
			get
			{
				return m_saveFile;
			}
		}

		/// <summary>
		/// The window starts at the stream's current position, so the stream must already be placed
		/// at the block start.
		/// </summary>
		protected internal SaveFileReader(SaveFile saveFile, Stream input, long length) : base(input, s_encoding)
		{
			m_saveFile = saveFile;
			m_startPosition = input.Position;
			m_length = length;
			m_endPosition = m_startPosition + m_length;
		}

		/// <summary>
		/// Passing false leaves the underlying stream open so other readers can keep using it.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Do not close the whole stream...
			base.Dispose(false);
		}

		/// <summary>
		/// Reads the specified number of bytes from the stream.
		/// <note>Throws EndOfStreamException if fewer bytes are available.</note>
		/// </summary>
		/// <param name="count">The number of bytes to read.</param>
		/// <returns>The new byte[] containng read bytes.</returns>
		public override byte[] ReadBytes(int count)
		{
			// BinaryReader returns a short array at end of stream; this turns that into an
			// exception so callers can trust the length.
			byte[] working = base.ReadBytes(count);
			if (working.Length < count)
			{
				throw new EndOfStreamException();
			}
			return working;
		}

		/// <summary>
		/// Reader short string from stream.
		/// </summary>
		/// <returns>String.</returns>
		public string ReadShortString()
		{
			// One length byte, so a short string holds at most 255 bytes, counting any ending
			// zero.
			int length = ReadByte();

			if (length == 0)
			{
				return String.Empty;
			}
			else
			{
				byte[]	data = ReadBytes(length);

				// in this format there may be the end 0/empty marker.
				if (data[length-1] == 0)
				{
					// A trailing zero byte is dropped, so 5 bytes "Bob" plus 0 plus 0 yields "Bob"
					// followed by one zero char.
					return new string(s_encoding.GetChars(data, 0, length-1));
				}
				else
				{
					return new string(s_encoding.GetChars(data, 0, length));
				}
			}
		}

        /// <summary>
		/// Read 0 ended string from stream.
		/// </summary>
		/// <returns>String.</returns>
		public string ReadString0()
		{
            // Reads up to the first zero byte, which is consumed but not kept; a missing zero
            // throws at end of stream.
            using (MemoryStream stream = new MemoryStream(256))
            {
                for (byte b=ReadByte(); b != 0; b = ReadByte())
                {
                    stream.WriteByte(b);
                }
                // GetBuffer may be longer than the data, so only Length bytes are decoded.
                return new string(s_encoding.GetChars(stream.GetBuffer(), 0, (int)stream.Length));
            }
		}

		/// <summary>
		/// Read string from stream.
		/// </summary>
		/// <returns>String.</returns>
		public string ReadString(int length)
		{
			byte[]	buffer = ReadBytes(length);

			return new String(s_encoding.GetChars(buffer, 0, length));
		}

		/// <summary>
		/// Formats for dates in save files:
		/// 
		/// General day and time format: 2-byte year, 2-byte month, 2-byte unknown, 2-byte day,
		///                              2-byte hour, 2-byte minute, 2-byte second, 2-byte millisecond.
		/// </summary>
		/// <returns>DateTime instance that corresponds to date stored into stream.</returns>
		public DateTime ReadDateTime()
		{
			ushort year = ReadUInt16();
			ushort month = ReadUInt16();
			// Field between month and day is read and discarded to keep the position aligned.
			ReadUInt16();
			ushort day = ReadUInt16();
			ushort hour = ReadUInt16();
			ushort minute = ReadUInt16();
			ushort second =  ReadUInt16();
			ushort msecond =  ReadUInt16();

			// Throws ArgumentOutOfRangeException when any field is out of range, such as month 0.
			return new DateTime(year, month, day, hour, minute, second, msecond);
		}

		/// <summary>
		/// Reads 16 bit length prefixed data block from the stream.
		/// </summary>
		/// <returns>byte array containing read data.</returns>
		public byte[] ReadShortBlock()
		{
			return ReadBytes(ReadUInt16());
		}

		/// <summary>
		/// Reads 32 bit length prefixed data block from the stream.
		/// </summary>
		/// <returns>byte array containing read data.</returns>
		public byte[] ReadLongBlock()
		{
			uint	length = ReadUInt32();

			// Lengths above Int32.MaxValue cannot be passed to ReadBytes, so they are rejected
			// instead of wrapping to negative.
			if (length > Int32.MaxValue)
			{
				throw new InvalidStreamException(SR.OversizedBlockRecord);
			}

			return ReadBytes((int)length);
		}
	}
}
