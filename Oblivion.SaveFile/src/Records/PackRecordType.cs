using Oblivion.SaveFile.Attributes;

namespace Oblivion.SaveFile.Records
{
	/// <summary>
	/// Summary description for PackRecordType.
	/// </summary>
	[BrowserCollectionType("Oblivion.SaveFile.Records.PackRecord")]
	public class PackRecordType : RecordType
	{
		[BrowserNameProperty]
		public override string Name
		{
			get
			{
				return SR.PackRecordType;
			}
		}

		/// <summary>
		/// Type id 0x3D; RecordTypeFinder files this type under that id.
		/// </summary>
		public PackRecordType() : base(0x3D)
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
			// The header is already read; PackRecord reads the rest of the body.
			return new PackRecord(this, header, reader);
		}
	}
}
