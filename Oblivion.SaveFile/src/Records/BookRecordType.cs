using Oblivion.SaveFile.Attributes;

namespace Oblivion.SaveFile.Records
{
	/// <summary>
	/// Summary description for BookRecordType.
	/// </summary>
	[BrowserCollectionType("Oblivion.SaveFile.Records.BookRecord")]
	public class BookRecordType : RecordType
	{
		[BrowserNameProperty]
		public override string Name
		{
			get
			{
				return SR.BookRecordType;
			}
		}

		/// <summary>
		/// Type id 0x15; RecordTypeFinder files this type under that id.
		/// </summary>
		public BookRecordType() : base(0x15)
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
			// The header is already read; BookRecord reads the rest of the body.
			return new BookRecord(this, header, reader);
		}
	}
}
