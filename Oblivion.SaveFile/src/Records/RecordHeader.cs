/*
 * Pair of record id and type code. The reader constructor reads the id first, then one type byte,
 * and RecordType.CreateNewRecord compares that byte with its own code.
 */
using System;
using System.ComponentModel;

namespace Oblivion.SaveFile.Records
{
	/// <summary>
	/// Summary description for RecordHeader.
	/// </summary>
	public class RecordHeader
	{
		private long m_id;
		private byte m_type;


		[Browsable(true)]
		[Description("Records's id")]
		public long Id
		{
			get
			{
				return m_id;
			}
		}

		[Description("Records's type")]
		[Browsable(true)]
		public byte Type
		{
			get
			{
				return m_type;
			}
		}

		protected RecordHeader(long id,byte type)
		{
			m_id = id;
			m_type = type;
		}

		protected internal RecordHeader(SaveFileReader reader)
		{
			if(reader == null)
				throw new ArgumentNullException("reader");
			m_id = reader.ReadUInt32();
			m_type = reader.ReadByte();
		}		
	}
}
