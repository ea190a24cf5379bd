/*
 * Maps type ids to RecordType instances, filling the map lazily from a RecordTypeFinder. To read a
 * record, it first reads a RecordHeader and then lets the type for that header's id build the
 * record. Count and enumeration therefore cover only the ids looked up so far, in ascending id
 * order as kept by the SortedList.
 */
using System;
using System.Collections;

using Oblivion.SaveFile.Attributes;

namespace Oblivion.SaveFile.Records
{
	/// <summary>
	/// Holds RecordType instances.
	/// </summary>
	[BrowserCollectionType("Oblivion.SaveFile.Records.RecordType")]
	public class RecordTypeCollection : ICollection
	{
		/// <summary>
		/// Type id to RecordType instances map
		/// </summary>
		private SortedList	m_types = new SortedList();
		/// <summary>
		/// RecordTypeFinder instance used to find unknown types.
		/// </summary>
		private RecordTypeFinder	m_finder;

		/// <summary>
		/// Get RecordType by type id.
		/// </summary>
		public RecordType this[byte type]
		{
			get
			{
				RecordType	res = (RecordType) m_types[type];

				if (res == null)
				{
					res = m_finder[type];
					// The finder never returns null, since it creates and caches a plain
					// RecordType for an unknown id; storing the result here keeps later lookups
					// from going back to the finder.
					m_types.Add(type, res);
				}

				return res;
			}
		}

		public int Count
		{
			get
			{
				return m_types.Count;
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

		protected internal RecordTypeCollection(RecordTypeFinder finder)
		{
			if (finder == null)
			{
				throw new ArgumentNullException("finder");
			}

			m_finder = finder;
		}

		internal Record ReadRecord(SaveFileReader reader)
		{
			RecordHeader	headerInfo = new RecordHeader(reader);
			RecordType		type = this[headerInfo.Type];

			return type.CreateNewRecord(headerInfo, reader);
		}

		public void CopyTo(Array array, int index)
		{
			m_types.Values.CopyTo(array, index);
		}

		public IEnumerator GetEnumerator()
		{
			return m_types.Values.GetEnumerator();
		}
	}
}
