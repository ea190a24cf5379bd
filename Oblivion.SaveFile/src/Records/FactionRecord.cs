/*
 * Exposes the base record's raw change flags value cast to FactionChangeFlags; FactionRecordType
 * creates this record when it reads a record.
 */
using System.ComponentModel;

namespace Oblivion.SaveFile.Records
{
	/// <summary>
	/// Summary description for FactionRecord.
	/// </summary>
	public class FactionRecord : UnknownFormatRecord
	{
		[Browsable(true)]
		public FactionChangeFlags ChangeFlags
		{
			get
			{
				return (FactionChangeFlags) ChangeFlagsValue;
			}
		}

		protected internal FactionRecord(RecordType type, RecordHeader header, SaveFileReader reader) : base(type, header, reader)
		{
		}
	}
}
