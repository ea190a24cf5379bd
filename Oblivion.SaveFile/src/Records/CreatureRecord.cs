/*
 * Record that keeps raw data through UnknownFormatRecord and shows its change flags as
 * CreatureChangeFlags. Its constructor is protected internal, so only this assembly or subclasses
 * create it.
 */
using System.ComponentModel;

namespace Oblivion.SaveFile.Records
{
	/// <summary>
	/// Summary description for CreatureRecord.
	/// </summary>
	public class CreatureRecord : UnknownFormatRecord
	{
		[Browsable(true)]
		public CreatureChangeFlags ChangeFlags
		{
			get
			{
				return (CreatureChangeFlags)ChangeFlagsValue;
			}
		}

		protected internal CreatureRecord(RecordType type,RecordHeader header,SaveFileReader reader) 
			: base(type, header, reader)
		{
		}
	}
}
