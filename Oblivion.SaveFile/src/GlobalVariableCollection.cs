/*
 * Reads a count-prefixed list of global variables from a SaveFileReader and keeps them keyed by
 * id, with read-only lookup, an id listing and enumeration over the variables. The reading
 * constructor reads a 16-bit count and then reads that many GlobalVariable entries in stream
 * order. A repeated id makes Add throw ArgumentException, which the constructor reports as an
 * InvalidStreamException. Enumeration and CopyTo follow Hashtable order, not stream order.
 */
using System;
using System.Collections;

using Oblivion.SaveFile.Attributes;

namespace Oblivion.SaveFile
{
	/// <summary>
	/// Summary description for GlobalVariableCollection.
	/// </summary>
	[BrowserCollectionType("Oblivion.SaveFile.GlobalVariable")]
	public class GlobalVariableCollection : ICollection
	{
		private Hashtable	m_idToVariable;

		/// <summary>
		/// Gets variable with given id.
		/// </summary>
		/// <param name="id">Global variable id.</param>
		/// <returns>GlobalVariable instance or null.</returns>
		public GlobalVariable this[long id]
		{
			get
			{
				// An id that is not present returns null, because the Hashtable indexer yields
				// null for a missing key.
				return (GlobalVariable)m_idToVariable[id];
			}
		}

		public bool IsSynchronized
		{
			get
			{
				return false;
			}
		}

		public int Count
		{
			get
			{
				return m_idToVariable.Count;
			}
		}

		public object SyncRoot
		{
			get
			{
				return this;
			}
		}

		public ICollection Ids
		{
			get
			{
				return m_idToVariable.Keys;
			}
		}

		/// <summary>
		/// New instance of GlobalVariableCollection is constructed.
		/// </summary>
		protected GlobalVariableCollection()
		{
			m_idToVariable = new Hashtable();
		}

		protected internal GlobalVariableCollection(SaveFileReader reader)
		{
			if (reader == null)
			{
				throw new ArgumentNullException("reader");
			}

			int count = reader.ReadUInt16();

			// The count comes from a 16-bit field, so the initial capacity is at most 65535.
			m_idToVariable = new Hashtable(count);

			try
			{
				for (int i=0; i < count;i++)
				{
					Add(new GlobalVariable(reader));
				}
			}
			catch (ArgumentException exception)
			{
				// A duplicate id read from the stream becomes a stream format error, with the
				// ArgumentException kept as the inner exception.
				throw new Exceptions.InvalidStreamException(SR.InvlaidGlobalVariableCollection, exception);
			}
		}

		protected void Add(GlobalVariable variable)
		{
			if (variable == null)
			{
				throw new ArgumentNullException("variable");
			}

			// Ids must be unique: if two entries both have id 0x14, the second Add throws here.
			if (m_idToVariable.ContainsKey(variable.Id))
			{
				throw new ArgumentException(SR.VariableWithSameId, "variable");
			}

			m_idToVariable.Add(variable.Id, variable);
		}

		public void CopyTo(Array array, int index)
		{
			m_idToVariable.Values.CopyTo(array, index);
		}

		public IEnumerator GetEnumerator()
		{
			return m_idToVariable.Values.GetEnumerator();
		}

		public bool ContainsId(long id)
		{
			return m_idToVariable.ContainsKey(id);
		}
	}
}
