/*
 * Base for parsed records. It stores the owning RecordType and the header that was already read,
 * then reads the change flags, one unnamed byte and the data length from the stream. Subclasses
 * read the data that follows and expose ChangeFlagsValue as a typed enum.
 */
using System;
using Oblivion.SaveFile.Attributes;
using System.ComponentModel;

namespace Oblivion.SaveFile.Records
{
	/// <summary>
	/// Summary description for Record.
	/// </summary>
	public class Record
	{		
		private RecordType m_type;
		private RecordHeader m_header;
		private long m_changeFlags;
		private byte m_unknown2;
		private int m_length;

		[BrowserValueFormat("X8")]
		[Description("Records's Id. This should be unique for each record - also it should be same for same object in different files.")]
		[Browsable(true)]
		public long Id
		{
			get
			{
				// The id comes from the header, and RecordCollection uses this value as the key
				// when adding records.
				return m_header.Id;
			}
		}				

		[Browsable(true)]
		[Description("Record's type.")]
		public RecordType Type
		{
			get
			{
				return m_type;
			}
		}

		/// <summary>
		/// Raw flags value; each subclass casts it to its own flags enum.
		/// </summary>
		protected long ChangeFlagsValue
		{
			get
			{
				return m_changeFlags;
			}
		}

		[Browsable(true)]
		[Description("Currently unknown - allways 125.")]
		public byte Unknown2
		{
			get
			{
				return m_unknown2;
			}
		}

		[Browsable(true)]
		[Description("Record's data length.")]
		public int Length
		{
			get
			{
				return m_length;
			}
		}

		protected Record()
		{
		}

		protected internal Record(RecordType type,RecordHeader header,SaveFileReader reader)
		{
			if(header == null)
				throw new ArgumentNullException("header");
			if(reader == null)
				throw new ArgumentNullException("reader");
            // The type isn't checked here; RecordType.CreateNewRecord passes itself.
            m_type = type;
			m_header = header;
			// The fields are read in fixed order: the flags value, one byte, then the length.
			// Length is the number of data bytes that UnknownFormatRecord reads right after.
			m_changeFlags = reader.ReadUInt32();
			m_unknown2 = reader.ReadByte();
			m_length = reader.ReadUInt16();
		}
	}
}
