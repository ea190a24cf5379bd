/*
 * Record that keeps its data as raw bytes through UnknownFormatRecord and shows the stored
 * change-flags value cast to PackChangeFlags.
 */
using System.ComponentModel;

namespace Oblivion.SaveFile.Records
{
	/// <summary>
	/// Summary description for PackRecord.
	/// </summary>
	public class PackRecord : UnknownFormatRecord
	{
		[Browsable(true)]
		public PackChangeFlags ChangeFlags
		{
			get
			{
				return (PackChangeFlags)ChangeFlagsValue;
			}
		}

		public PackRecord(RecordType type,RecordHeader header,SaveFileReader reader) 
			: base(type, header, reader)
		{
		}
	}
}
