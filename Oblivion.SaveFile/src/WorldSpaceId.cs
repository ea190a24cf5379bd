using System;
using System.ComponentModel;

using Oblivion.SaveFile.Attributes;

namespace Oblivion.SaveFile
{
	/// <summary>
	/// Summary description for WorldSpaceId.
	/// </summary>
	public class WorldSpaceId
	{
		private long			m_id;

		/// <summary>	Id of the world space object.	</summary>
		[Browsable(true),
		BrowserValueFormat("X8"),
		Description("Word space's Form id.")]
		public long Id
		{
			get
			{
				return m_id;
			}
		}

		/// <summary>
		/// Constructs WorldSpaceId with given id.
		/// </summary>
		/// <param name="id">World space id number.</param>
		protected WorldSpaceId(long id)
		{
			m_id = id;
		}

		protected internal WorldSpaceId(SaveFileReader reader)
		{
			if (reader == null)
			{
				throw new ArgumentNullException("reader");
			}
			// Four-byte unsigned id widened to long, so it never becomes negative.
			m_id = reader.ReadUInt32();
		}
	}
}
