/*
 * Record that keeps raw data through UnknownFormatRecord and shows its change flags as
 * NPCChangeFlags. Only this assembly or subclasses can create it.
 */
using System.ComponentModel;

namespace Oblivion.SaveFile.Records
{
	/// <summary>
	/// Summary description for NPCRecord.
	/// </summary>
	public class NPCRecord : UnknownFormatRecord
	{
		[Browsable(true)]
		public NPCChangeFlags ChangeFlags
		{
			get
			{
				return (NPCChangeFlags)ChangeFlagsValue;
			}
		}

		protected internal NPCRecord(RecordType type,RecordHeader header,SaveFileReader reader) 
			: base(type, header, reader)
		{
		}						
	}
}
