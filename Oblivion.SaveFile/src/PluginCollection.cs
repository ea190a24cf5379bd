/*
 * Ordered list of Plugin entries read from the stream: one count byte, then that many plugins,
 * each parsed in turn by Plugin's reader constructor. From outside, the list can only be indexed,
 * counted, copied or enumerated.
 */
using System;
using System.Collections;
using Oblivion.SaveFile.Attributes;

namespace Oblivion.SaveFile
{
	/// <summary>
	/// Summary description for PluginCollection.
	/// </summary>
	[BrowserCollectionType("Oblivion.SaveFile.Plugin")]
	public class PluginCollection : ICollection
	{
        ArrayList m_plugins;

        public Plugin this[int index]
        {
            get
            {
                return (Plugin)m_plugins[index];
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

		public int Count
		{
			get
			{
				return m_plugins.Count;
			}
		}

		protected PluginCollection()
		{
            m_plugins = new ArrayList();
		}

		protected internal PluginCollection(SaveFileReader reader)
		{
			if(reader == null)
				throw new ArgumentNullException("reader");
			// The count is a single byte, so there are at most 255 plugins and no oversize check
			// is needed. A count of 0 leaves the list empty.
			byte count = reader.ReadByte();
            m_plugins = new ArrayList(count);
			for(int i = 0;i < count;i++)
                Add(new Plugin(reader));
		}

        protected void Add(Plugin plugin)
        {
        	// Rejecting null keeps every stored entry a real Plugin.
        	if(plugin == null)
                throw new ArgumentNullException("plugin");        
            m_plugins.Add(plugin);
        }

		/// <summary>
		/// Copies in stored order into array, starting at index; ArrayList.CopyTo throws if the
		/// array is too short.
		/// </summary>
		public void CopyTo(Array array, int index)
		{
			m_plugins.CopyTo(array,index);
		}

		public IEnumerator GetEnumerator()
		{
			return m_plugins.GetEnumerator();
		}

	}
}
