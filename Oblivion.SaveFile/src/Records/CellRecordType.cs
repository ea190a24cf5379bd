using Oblivion.SaveFile.Attributes;

namespace Oblivion.SaveFile.Records
{
	/// <summary>
	/// Summary description for CellRecordType.
	/// </summary>
	[BrowserCollectionType("Oblivion.SaveFile.Records.CellRecord")]
	public class CellRecordType : RecordType
	{
		[BrowserNameProperty]
		public override string Name
		{
			get
			{
				return SR.CellRecordType;
			}
		}

		/// <summary>
		/// Type id 0x30; RecordTypeFinder files this type under that id.
		/// </summary>
		public CellRecordType() : base(0x30)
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
			// The header is already read; CellRecord reads the rest of the body from the reader.
			return new CellRecord(this, header, reader);
		}
	}
}
