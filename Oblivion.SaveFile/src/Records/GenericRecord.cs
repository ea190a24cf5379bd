/*
 * Exposes the base record's raw change flags value cast to GenericChangeFlags; unlike the book and
 * faction records, its constructor is public.
 */
using System.ComponentModel;

namespace Oblivion.SaveFile.Records
{
	/// <summary>
	/// Summary description for GenericRecord.
	/// </summary>
	public class GenericRecord : UnknownFormatRecord
	{
		[Browsable(true)]
		public GenericChangeFlags ChangeFlags
		{
			get
			{
				return (GenericChangeFlags) ChangeFlagsValue;
			}
		}

		public GenericRecord(RecordType type, RecordHeader header, SaveFileReader reader) : base(type, header, reader)
		{
		}
	}
}
