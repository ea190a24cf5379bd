/*
 * A record kind that is also the collection of records of that kind. CreateNewRecord checks the
 * header's type code against this instance's code, lets ReadRecord parse the record, and then adds
 * it here by id. Subclasses override ReadRecord and Name; the base version parses GenericRecord
 * and names itself from the UnknownRecordType resource with its code.
 */
using System;
using Oblivion.SaveFile.Attributes;

namespace Oblivion.SaveFile.Records
{
	/// <summary>
	/// Summary description for RecordType.
	/// </summary>
	[BrowserCollectionType("Oblivion.SaveFile.Records.GenericRecord")]
	public class RecordType : RecordCollection
	{
		
		byte m_type;

		public byte Type
		{
			get
			{
				return m_type;
			}
		}

		[BrowserNameProperty]
		public virtual string Name
		{
			get
			{
				return SR.UnknownRecordType(m_type);
			}
		}

		protected internal RecordType(byte type)
		{
			m_type = type;			
		}

		protected internal virtual Record CreateNewRecord(RecordHeader header,SaveFileReader reader)
		{
			if(header == null)
				throw new ArgumentNullException("header");
            // A header with a different code is refused before any bytes are read, so the reader's
            // position is left unchanged.
            if(header.Type != Type)
                throw new ArgumentException();

            if(reader == null)
                throw new ArgumentNullException("reader");

			// Reads that follow start wherever ReadRecord stops, so it must consume exactly the
			// record's bytes.
			Record record = ReadRecord(header,reader);
            Add(record);
            return record;
		}

		protected virtual Record ReadRecord(RecordHeader header,SaveFileReader reader)
		{
			return new GenericRecord(this,header,reader);
		}

		public override string ToString()
		{
			return Name;
		}
	}
}
