/*
 * Record that keeps its payload as uninterpreted bytes: after the base constructor has read
 * Length, it reads exactly that many bytes, so a Length of 0 gives an empty payload.
 */
using System.ComponentModel;

namespace Oblivion.SaveFile.Records
{
	/// <summary>
	/// Summary description for UnknownFormatRecord.
	/// </summary>
	public class UnknownFormatRecord : Record
	{
		private byte[] m_data;


		[Browsable(true)]
		public byte[] Data
		{
			get
			{
				return m_data;
			}
		}

		protected internal UnknownFormatRecord(RecordType type,RecordHeader header,SaveFileReader reader) 
			: base(type, header, reader)
		{
			m_data = reader.ReadBytes(Length);
		}
	}
}
