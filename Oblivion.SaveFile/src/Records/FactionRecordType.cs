using Oblivion.SaveFile.Attributes;

namespace Oblivion.SaveFile.Records
{
	/// <summary>
	/// Summary description for FactionRecordType.
	/// </summary>
	[BrowserCollectionType("Oblivion.SaveFile.Records.FactionRecord")]
	public class FactionRecordType : RecordType
	{
		[BrowserNameProperty]
		public override string Name
		{
			get
			{
				return SR.FactionRecordType;
			}
		}

		/// <summary>
		/// Type id 6; RecordTypeFinder files this type under that id.
		/// </summary>
		public FactionRecordType() : base(6)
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
			// The header is already read; FactionRecord reads the rest of the body.
			return new FactionRecord(this, header, reader);
		}
	}
}
