using Oblivion.SaveFile.Attributes;

namespace Oblivion.SaveFile.Records
{
	/// <summary>
	/// Summary description for QuestRecordType.
	/// </summary>
	[BrowserCollectionType("Oblivion.SaveFile.Records.QuestRecord")]
	public class QuestRecordType : RecordType
	{
		[BrowserNameProperty]
		public override string Name
		{
			get
			{
				return SR.QuestRecordType;
			}
		}

		/// <summary>
		/// Type id 0x3B; RecordTypeFinder files this type under that id.
		/// </summary>
		public QuestRecordType() : base(0x3B)
		{
		}

		/// <summary>
		/// Record reading method.
		/// </summary>
		/// <param name="header">Readed record header</param>
		/// <param name="reader">Reader from what data must be readed.</param>
		/// <returns>Read record</returns>
		/// <note>if this instance is not determined
		/// group type than returned instance must implement BaseRecord interface</note>
		protected override Record ReadRecord(RecordHeader header, SaveFileReader reader)
		{
			// The header is already read; QuestRecord reads the rest of the body.
			return new QuestRecord(this, header, reader);
		}
	}
}
