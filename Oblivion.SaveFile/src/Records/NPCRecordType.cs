using Oblivion.SaveFile.Attributes;

namespace Oblivion.SaveFile.Records
{
	/// <summary>
	/// Summary description for NPCRecordType.
	/// </summary>
	[BrowserCollectionType("Oblivion.SaveFile.Records.NPCRecord")]
	public class NPCRecordType : RecordType
	{
		[BrowserNameProperty]
		public override string Name
		{
			get
			{
				return SR.NPCRecordType;
			}
		}

		/// <summary>
		/// Type id 0x23; RecordTypeFinder files this type under that id.
		/// </summary>
		public NPCRecordType() : base(0x23)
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
			// The header is already read; NPCRecord reads the rest of the body.
			return new NPCRecord(this, header, reader);
		}
	}
}
