/*
 * Record that keeps its data as raw bytes through UnknownFormatRecord and shows the stored
 * change-flags value cast to KeyChangeFlags.
 */
using System.ComponentModel;

namespace Oblivion.SaveFile.Records
{
	/// <summary>
	/// Summary description for KeyRecord.
	/// </summary>
	public class KeyRecord : UnknownFormatRecord
	{
		[Browsable(true)]
		public KeyChangeFlags ChangeFlags
		{
			get
			{
				return (KeyChangeFlags)ChangeFlagsValue;
			}
		}

		public KeyRecord(RecordType type,RecordHeader header,SaveFileReader reader) 
			: base(type, header, reader)
		{
		}
	}
}
