/*
 * Class attribute that names a collection's element type as a string; the constructor turns the
 * name into a Type when the attribute instance is built.
 */
using System;

namespace Oblivion.SaveFile.Attributes
{
	/// <summary>
	/// Summary description for BrowserCollectionTypeAttribute.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class,AllowMultiple=false)]
	public class BrowserCollectionTypeAttribute : Attribute
	{
		private Type m_type;

		public Type Type
		{
			get
			{
				return m_type;
			}
		}

		public BrowserCollectionTypeAttribute(string typeName)
		{
			// Type.GetType returns null when the name can't be resolved, so Type may be null.
			m_type = Type.GetType(typeName);
		}
	}
}
