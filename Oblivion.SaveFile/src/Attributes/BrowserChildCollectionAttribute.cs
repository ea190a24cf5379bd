using System;

namespace Oblivion.SaveFile.Attributes
{
	/// <summary>
	/// Summary description for BrowserChildCollectionAttribute.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
	public class BrowserChildCollectionAttribute : Attribute
	{
		/// <summary>
		/// Gets or sets whether null vallues are listed.
		/// </summary>
		public bool ShowNullValues
		{
			get
			{
				return m_showNullValues;
			}
			set
			{
				m_showNullValues = value;
			}
		}
		/// <summary>
		/// Defaults to true, so null values are listed unless turned off.
		/// </summary>
		private bool		m_showNullValues = true;

		public BrowserChildCollectionAttribute()
		{
		}
	}
}
