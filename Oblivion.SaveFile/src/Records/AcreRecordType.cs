/*
 * Record type for code 51, named from the AcreRecordType resource. Its records are parsed as
 * WorldEntityRecord, like AchrRecordType's records under code 50.
 */
using Oblivion.SaveFile.Attributes;

namespace Oblivion.SaveFile.Records
{
	/// <summary>
	/// Summary description for AcreRecordType.
	/// </summary>
	[BrowserCollectionType("Oblivion.SaveFile.Records.WorldEntityRecord")]
	public class AcreRecordType : RecordType
	{
		[BrowserNameProperty]
		public override string Name
		{
			get
			{
				return SR.AcreRecordType;
			}
		}

		public AcreRecordType() : base(51)
		{
		}

		/// <summary>
		/// Reached through RecordType.CreateNewRecord after the header's type is checked, so only
		/// code-51 headers arrive here.
		/// </summary>
		protected override Record ReadRecord(RecordHeader header,SaveFileReader reader)
		{
			return new WorldEntityRecord(this,header,reader);
		}
	}
}
