using System;
using System.Collections;

using Oblivion.SaveFile.Attributes;

namespace Oblivion.SaveFile
{
	/// <summary>
	/// Summary description for WorldSpaceIdCollection.
	/// </summary>
	[BrowserCollectionType("Oblivion.SaveFile.WorldSpaceId")]
	public class WorldSpaceIdCollection : ICollection
	{
		private ArrayList	m_ids;

		public WorldSpaceId this[int index]
		{
			get
			{
				return (WorldSpaceId) m_ids[index];
			}
		}

		public int Count
		{
			get
			{
				return m_ids.Count;
			}
		}

		public object SyncRoot
		{
			get
			{
				return this;
			}
		}

		public bool IsSynchronized
		{
			get
			{
				return false;
			}
		}

		protected WorldSpaceIdCollection()
		{
			m_ids = new ArrayList();
		}

		/// <summary>
		/// Constructs new instance of WorldSpaceIdCollection with given reader.
		/// </summary>
		/// <param name="reader">Reader.</param>
		protected internal WorldSpaceIdCollection(SaveFileReader reader)
		{
			if (reader == null)
			{
				throw new ArgumentNullException("reader");
			}

			// read id count
			uint	count = reader.ReadUInt32();

			// each id takes 4 bytes, so the ids must fit into the remaining data
			if (count > Int32.MaxValue || count > reader.DataLeft / 4)
			{
				throw new Exceptions.InvalidStreamException(SR.OversizedWorldSpaceIdCollection);
			}

			int		idCount = (int) count;

			m_ids = new ArrayList(idCount);

			for (int i = 0; i < idCount; i++)
			{
				Add(new WorldSpaceId(reader));
			}
		}

		/// <summary>
		/// Add world space id to collection.
		/// </summary>
		/// <param name="id">Id to add.</param>
		protected void Add(WorldSpaceId id)
		{
			m_ids.Add(id);
		}

		public void CopyTo(Array array, int index)
		{
			m_ids.CopyTo(array, index);
		}

		public IEnumerator GetEnumerator()
		{
			return m_ids.GetEnumerator();
		}
	}
}
