/*
 * Record type for code 58, named from the InformationRecordType resource; every record under this
 * code is parsed as an InformationRecord.
 */
using Oblivion.SaveFile.Attributes;

namespace Oblivion.SaveFile.Records
{
	/// <summary>
	/// Summary description for InformationRecordType.
	/// </summary>
	[BrowserCollectionType("Oblivion.SaveFile.Records.InformationRecord")]
	public class InformationRecordType : RecordType
	{
		[BrowserNameProperty]
		public override string Name
		{
			get
			{
				return SR.InformationRecordType;
			}
		}

		public InformationRecordType() : base(58)
		{
		}

		/// <summary>
		/// Called only after CreateNewRecord has matched the header's type to 58.
		/// </summary>
		protected override Record ReadRecord(RecordHeader header,SaveFileReader reader)
		{
			return new InformationRecord(this,header,reader);
		}
	}
}
