/*
 * Exposes the base record's raw change flags value cast to BookChangeFlags; BookRecordType creates
 * this record when it reads a record.
 */
using System.ComponentModel;

namespace Oblivion.SaveFile.Records
{
	/// <summary>
	/// Summary description for BookRecord.
	/// </summary>
	public class BookRecord : UnknownFormatRecord
	{
		[Browsable(true)]
		public BookChangeFlags ChangeFlags
		{
			get
			{
				return (BookChangeFlags) ChangeFlagsValue;
			}
		}

		protected internal BookRecord(RecordType type, RecordHeader header, SaveFileReader reader) : base(type, header, reader)
		{
		}
	}
}
