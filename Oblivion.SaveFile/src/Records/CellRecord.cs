/*
 * Record that keeps its data as raw bytes through UnknownFormatRecord and shows the stored
 * change-flags value cast to CellChangeFlags.
 */
using System.ComponentModel;

namespace Oblivion.SaveFile.Records
{
	/// <summary>
	/// Summary description for CellRecord.
	/// </summary>
	public class CellRecord : UnknownFormatRecord
	{
		[Browsable(true)]
		public CellChangeFlags ChangeFlags
		{
			get
			{
				return (CellChangeFlags)ChangeFlagsValue;
			}
		}

		public CellRecord(RecordType type,RecordHeader header,SaveFileReader reader) 
			: base(type, header, reader)
		{
		}
	}
}
