using Oblivion.SaveFile.Attributes;

namespace Oblivion.SaveFile.Records
{
	/// <summary>
	/// Summary description for RefrRecordType.
	/// </summary>
	[BrowserCollectionType("Oblivion.SaveFile.Records.WorldEntityRecord")]
	public class RefrRecordType : RecordType
	{
		[BrowserNameProperty]
		public override string Name
		{
			get
			{
				return SR.RefrRecordType;
			}
		}

		/// <summary>
		/// Type id 0x31; its records are read as WorldEntityRecord.
		/// </summary>
		public RefrRecordType() : base(0x31)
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
			// The header is already read; WorldEntityRecord reads the rest of the body.
			return new WorldEntityRecord(this, header, reader);
		}
	}
}
