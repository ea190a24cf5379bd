/*
 * Holds a record made of a four-character type string, a 12-byte flag block and a subrecord
 * payload. The reader constructor reads the type string, then the payload length, then the flags,
 * then the payload. The protected constructor takes ready-made parts and checks only the lengths
 * of the type string and flags.
 */
using System;
using System.ComponentModel;
using Oblivion.SaveFile.Exceptions;

namespace Oblivion.SaveFile
{
	/// <summary>
	/// Record type separator / header
	/// </summary>
	public class GroupRecord
	{
		public const int TypeStringLength = 4;
		public const int ParseFlagsLength = 12;

		private string m_typeString;
		private byte[] m_parseFlags;
		private byte[] m_subrecords;

		[Description("Four alphanumeric characters describing the type of record this is.")]
		[Browsable(true)]
		public string TypeString
		{
			get
			{
				return m_typeString;
			}
		}

		[Browsable(true)]
		[Description("Field of flags likely denotes that peculiar actions need to be taken during an otherwise quick parse of the file by Bethesda's tools (IE, special initialization procedures while the game first loads).")]
		public byte[] ParseFlags
		{
			get
			{
				return m_parseFlags;
			}
		}

		[Browsable(true)]
		[Description("Subrecords")]
		public byte[] Subrecords
		{
			get
			{
				return m_subrecords;
			}
		}

		/// <summary>
		/// The subrecord array is stored as given, with no length check. Its reference is kept, so
		/// later changes to the caller's array show through Subrecords.
		/// </summary>
		protected GroupRecord(string typeString,byte[] parseFlags,byte[] subRecords)
		{
			// check all paarameters here
			if(typeString.Length != TypeStringLength)
				throw new ArgumentException(SR.GroupRecordTypeStringLength);
			if(parseFlags.Length != ParseFlagsLength)
				throw new ArgumentException(SR.ParseFlagsLengthInvalid);
			m_typeString = typeString;
			m_parseFlags = parseFlags;
			m_subrecords = subRecords;
		}

		protected internal GroupRecord(SaveFileReader reader)
		{	
			if(reader == null)
				throw new ArgumentNullException("reader");
			m_typeString = reader.ReadString(TypeStringLength);			
			// The length covers only the payload: the 12 flag bytes are read after it and are not
			// part of it. A length of 100 therefore reads 12 flag bytes and then 100 payload
			// bytes.
			long recordLen = reader.ReadUInt32();
            // The length is cast to int below. Without this check, a value above int.MaxValue
            // would wrap to a negative count.
            if(recordLen > int.MaxValue)
                throw new InvalidStreamException(SR.OversizedGroupRecord);
            // read record here
            m_parseFlags = reader.ReadBytes(ParseFlagsLength);
            m_subrecords = reader.ReadBytes((int)recordLen);
		}
	}
}
