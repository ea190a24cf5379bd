using Oblivion.SaveFile.Attributes;

namespace Oblivion.SaveFile.Records
{
	/// <summary>
	/// Summary description for KeyRecordType.
	/// </summary>
	[BrowserCollectionType("Oblivion.SaveFile.Records.KeyRecord")]
	public class KeyRecordType : RecordType
	{
		[BrowserNameProperty]
		public override string Name
		{
			get
			{
				return SR.KeyRecordType;
			}
		}

		/// <summary>
		/// Type id 0x27; RecordTypeFinder files this type under that id.
		/// </summary>
		public KeyRecordType() : base(0x27)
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
			// The header is already read; KeyRecord reads the rest of the body.
			return new KeyRecord(this, header, reader);
		}
	}
}
