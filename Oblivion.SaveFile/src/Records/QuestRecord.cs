/*
 * Exposes the base record's raw change flags value cast to QuestChangeFlags; QuestRecordType
 * creates it, and its constructor is public.
 */
using System.ComponentModel;

namespace Oblivion.SaveFile.Records
{
	/// <summary>
	/// Summary description for QuestRecord.
	/// </summary>
	public class QuestRecord : UnknownFormatRecord
	{
		[Browsable(true)]
		public QuestChangeFlags ChangeFlags
		{
			get
			{
				return (QuestChangeFlags) ChangeFlagsValue;
			}
		}

		public QuestRecord(RecordType type, RecordHeader header, SaveFileReader reader) : base(type, header, reader)
		{
		}
	}
}
