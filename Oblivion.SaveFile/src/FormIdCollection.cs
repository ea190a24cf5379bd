/*
 * Read-only list of FormId values kept in stream order: a count is read first, then that many ids,
 * each parsed by FormId's reader constructor. Add is protected, so from outside the list can only
 * be indexed, counted, copied or enumerated.
 */
using System;
using System.Collections;
using Oblivion.SaveFile.Attributes;
using Oblivion.SaveFile.Exceptions;

namespace Oblivion.SaveFile
{
	/// <summary>
	/// Summary description for FormIdCollection.
	/// </summary>
	[BrowserCollectionType("Oblivion.SaveFile.FormId")]
	public class FormIdCollection : ICollection
	{
        ArrayList m_ids;

        public FormId this[int index]
        {
            get
            {
                return (FormId)m_ids[index];
            }
        }

        public int Count
		{
			get
			{
                return m_ids.Count;
			}
		}

		/// <summary>
		/// The instance itself is the lock object; IsSynchronized is false, so callers that share
		/// the list across threads must lock on it themselves.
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

		protected FormIdCollection()
		{
            m_ids = new ArrayList();
		}

		protected internal FormIdCollection(SaveFileReader reader)
		{
            if(reader == null)
                throw new ArgumentNullException("reader");

            // The count is held as a long so the check below can see values that don't fit in an
            // int.
            long count = reader.ReadUInt32();
            // The loop index and the ArrayList capacity are ints, so any count above int.MaxValue
            // is rejected before anything is allocated.
            if(count > int.MaxValue)
                throw new InvalidStreamException(SR.OversizedFormIdCollection);
            // The capacity is bounded by the data left, so a damaged count ends in a stream error.
            m_ids = new ArrayList((int) Math.Min(count, Math.Max(reader.DataLeft, 0L)));
            // Each FormId consumes its own bytes, so with a count of 3 the next three values from
            // the reader become entries 0, 1 and 2.
            for(int i = 0;i < count;i++)
                Add(new FormId(reader));
		}

        protected void Add(FormId id)
        {
            m_ids.Add(id);
        }

		/// <summary>
		/// Copies entries in stored order into array, starting at index; ArrayList.CopyTo throws if
		/// the array is too short.
		/// </summary>
		public void CopyTo(Array array, int index)
		{
			m_ids.CopyTo(array,index);
		}

		public IEnumerator GetEnumerator()
		{
			return m_ids.GetEnumerator();
		}
	}
}
