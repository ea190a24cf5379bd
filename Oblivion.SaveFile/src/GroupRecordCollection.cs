using System;
using System.Collections;

using Oblivion.SaveFile.Attributes;

namespace Oblivion.SaveFile
{
	/// <summary>
	/// Summary description for GroupCollection.
	/// </summary>
	[BrowserCollectionType("Oblivion.SaveFile.GroupRecord")]
	public class GroupRecordCollection : ICollection
	{
		private ArrayList	m_records;

		public int Count
		{
			get
			{
				return m_records.Count;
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

		public GroupRecord this[int index]
		{
			get
			{
				return (GroupRecord)m_records[index];
			}

		}

		/// <summary>
		/// Constructs new instances of GroupRecordCollection.
		/// </summary>
		protected GroupRecordCollection()
		{
			m_records = new ArrayList();
		}

		protected internal GroupRecordCollection(SaveFileReader reader)
		{
			// read group count
			uint	count = reader.ReadUInt32();

			// this is pretty big limit, I haven't heard about more than 5 group records in one save file.
			if (count > Int32.MaxValue)
			{
				throw new Exceptions.InvalidStreamException(SR.TooManyGroupRecords);
			}
			int		groupCount = (int) count;

			// every group record takes at least one byte, so the remaining data limits the initial capacity
			m_records = new ArrayList((int) Math.Min(groupCount, Math.Max(reader.DataLeft, 0L)));

			for (int i = 0; i < groupCount; i++)
			{
				Add(new GroupRecord(reader));
			}
		}

		protected void Add(GroupRecord record)
		{
			if (record == null)
			{
				throw new ArgumentNullException("record");
			}
			m_records.Add(record);
		}

		public void CopyTo(Array array, int index)
		{
			m_records.CopyTo(array, index);
		}

		public IEnumerator GetEnumerator()
		{
			return m_records.GetEnumerator();
		}
	}
}
