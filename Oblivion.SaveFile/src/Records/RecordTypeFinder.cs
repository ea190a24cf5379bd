using System;
using System.Reflection;

namespace Oblivion.SaveFile.Records
{
	/// <summary>
	/// Summary description for RecordTypeFinder.
	/// </summary>
	public class RecordTypeFinder
	{
		// Cache RecordType type
		private static Type	s_recordType = typeof(RecordType);

		/// <summary>
		/// RecordType type cache
		/// </summary>
		private RecordType[]	m_types = new RecordType[256];

		/// <summary>
		/// Gets or sets the RecordType for given type id
		/// </summary>
		public RecordType this[byte type]
		{
			get
			{
				// Indexed by a byte, so every id from 0 to 255 has a slot.
				RecordType	res = m_types[type];

				// return a dummy type for unknown types but also cache them to the type cache
				if (res == null)
				{
					// An unknown id caches a plain RecordType, and every call, the first too,
					// returns that cached instance.
					res = new RecordType(type);
					m_types[type] = res;
				}

				return res;
			}
			set
			{
				m_types[type] = value;
			}
		}

		/// <summary>
		/// Constructs a new RecordTypeFinder.
		/// </summary>
		public RecordTypeFinder()
		{
		}

		/// <summary>
		/// Constructs a new RecordTypeFinder and initializes it with given assembly.
		/// </summary>
		/// <param name="assembly">Assembly that will be scanned to find all record types. </param>
		public RecordTypeFinder(Assembly assembly)
		{
			LoadTypesFromAssembly(assembly);
		}

		/// <summary>
		/// Load all supported types from the assembly. Note that all types that have same type id will be replaced.
		/// </summary>
		/// <param name="assembly">Assembly to scan.</param>
		public void LoadTypesFromAssembly(Assembly assembly)
		{
			if (assembly == null)
			{
				// A null assembly means this library's own assembly.
				assembly = Assembly.GetExecutingAssembly();
			}

			Type[]	types = assembly.GetTypes();

			foreach (Type type in types)
			{
				// don't include the baseclass
				if (type.FullName != s_recordType.FullName)
				{
					if (type.IsSubclassOf(s_recordType))
					{
						// Each subclass needs a public parameterless constructor, or
						// CreateInstance throws.
						RecordType	recordType = (RecordType) Activator.CreateInstance(type);
						
						// A later type with the same id replaces an earlier one.
						m_types[recordType.Type] = recordType;
					}
				}
			}
		}
	}
}
