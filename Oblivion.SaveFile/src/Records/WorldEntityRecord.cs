/*
 * Record that keeps raw data through UnknownFormatRecord and shows its change flags as
 * WorldIEntityChangeFlags; AchrRecordType and AcreRecordType both produce it.
 */
using System.ComponentModel;

namespace Oblivion.SaveFile.Records
{
	/// <summary>
	/// Summary description for WorldEntityRecord.
	/// </summary>
	public class WorldEntityRecord : UnknownFormatRecord
	{
		[Browsable(true)]
		public WorldIEntityChangeFlags ChangeFlags
		{
			get
			{
				return (WorldIEntityChangeFlags)ChangeFlagsValue;
			}
		}

		public WorldEntityRecord(RecordType type,RecordHeader header,SaveFileReader reader) 
			: base(type, header, reader)
		{
		}
	}
}
