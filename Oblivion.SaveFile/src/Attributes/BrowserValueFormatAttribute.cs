/*
 * Property attribute that carries a format string. The "X8" used on the Id properties gives eight
 * uppercase hex digits, so 255 shows as 000000FF.
 */
using System;

namespace Oblivion.SaveFile.Attributes
{
	/// <summary>
	/// Summary description for BrowserValueFormatAttribute.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property,AllowMultiple=false)]
	public class BrowserValueFormatAttribute : Attribute
	{
		private string m_format;

		public string Format
		{
			get
			{
				return m_format;
			}
			set
			{
				m_format = value;
			}
		}

		public BrowserValueFormatAttribute(string format)
		{
			m_format = format;
		}
	}
}
