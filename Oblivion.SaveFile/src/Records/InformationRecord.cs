/*
 * Record that keeps raw data through UnknownFormatRecord and shows the stored change-flags value
 * cast to InformationChangeFlags.
 */
using System.ComponentModel;

namespace Oblivion.SaveFile.Records
{
	/// <summary>
	/// Summary description for InformationRecord.
	/// </summary>
	public class InformationRecord : UnknownFormatRecord
	{
		[Browsable(true)]
		public InformationChangeFlags ChangeFlags
		{
			get
			{
				return (InformationChangeFlags)ChangeFlagsValue;
			}
		}

		public InformationRecord(RecordType type,RecordHeader header,SaveFileReader reader) 
			: base(type, header, reader)
		{
		}
	}
}
