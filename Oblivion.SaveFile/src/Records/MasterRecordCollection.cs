/*
 * Top-level record set for a save. It builds a RecordTypeCollection from the owning save's
 * TypeFinder, then reads as many records as the already parsed Environment gives. Each record read
 * through that collection is stored here by id.
 */
using System;
using Oblivion.SaveFile.Attributes;

namespace Oblivion.SaveFile.Records
{
	/// <summary>
	/// Summary description for MasterRecordCollection.
	/// </summary>
	public class MasterRecordCollection : RecordCollection
	{
		private RecordTypeCollection m_recordTypes;

		[BrowserChildCollection(ShowNullValues=false)]
		public RecordTypeCollection Types
		{
			get
			{
				return m_recordTypes;
			}
		}
	
		protected internal MasterRecordCollection(SaveFileReader reader)
		{
			if(reader == null)
				throw new ArgumentNullException("reader");
			m_recordTypes = new RecordTypeCollection(reader.SaveFile.TypeFinder);

			// This needs reader.SaveFile.Environment to be set already. Records sharing an id
			// overwrite one another in RecordCollection, so Count can end up below RecordCount.
			for(int i = 0;i < reader.SaveFile.Environment.RecordCount;i++)
				Add(m_recordTypes.ReadRecord(reader));
		}		
	}
}
