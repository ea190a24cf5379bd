/*
 * Id-keyed set of records backed by a Hashtable. Add stores each record under record.Id and
 * replaces any earlier record with the same id, and the indexer returns null for an id that isn't
 * present. Enumeration and CopyTo follow Hashtable order, not the order records were added.
 */
using System;
using System.Collections;
using Oblivion.SaveFile.Attributes;

namespace Oblivion.SaveFile.Records
{
	/// <summary>
	/// Summary description for RecordCollection.
	/// </summary>
	[BrowserCollectionType("Oblivion.SaveFile.Records.Record")]
	public class RecordCollection : ICollection
	{
		private Hashtable m_idToRecord = new Hashtable();

		public Record this[long id]
		{
			get
			{
				return (Record)m_idToRecord[id];
			}
		}		

		public int Count
		{
			get
			{
                return m_idToRecord.Count;
			}
		}

		/// <summary>
		/// The instance itself is the lock object; IsSynchronized is false, so callers must lock
		/// around shared use themselves.
		/// </summary>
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

		protected RecordCollection()
		{

		}

		protected void Add(Record record)
		{
            if(record == null)
                throw new ArgumentNullException("record");
            
            // The indexer setter is used rather than Hashtable.Add, so a duplicate id replaces the
            // stored record instead of throwing.
            m_idToRecord[record.Id] = record;
		}


		public void CopyTo(Array array, int index)
		{
            m_idToRecord.Values.CopyTo(array,index);
		}

		public IEnumerator GetEnumerator()
		{
			return m_idToRecord.Values.GetEnumerator();
		}
	}
}
