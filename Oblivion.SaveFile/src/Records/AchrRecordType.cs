/*
 * Record type for code 50, named from the AchrRecordType resource. Its records are parsed as
 * WorldEntityRecord, like AcreRecordType's records under code 51.
 */
using Oblivion.SaveFile.Attributes;

namespace Oblivion.SaveFile.Records
{
	/// <summary>
	/// Summary description for AchrRecordType.
	/// </summary>
	[BrowserCollectionType("Oblivion.SaveFile.Records.WorldEntityRecord")]
	public class AchrRecordType : RecordType
	{
		[BrowserNameProperty]
		public override string Name
		{
			get
			{
				return SR.AchrRecordType;
			}
		}

		public AchrRecordType() : base(50)
		{
		}

		/// <summary>
		/// Reached through RecordType.CreateNewRecord after the header's type is checked, so only
		/// code-50 headers arrive here.
		/// </summary>
		protected override Record ReadRecord(RecordHeader header,SaveFileReader reader)
		{
			return new WorldEntityRecord(this,header,reader);
		}
	}
}
