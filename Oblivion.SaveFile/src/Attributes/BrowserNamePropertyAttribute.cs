using System;

namespace Oblivion.SaveFile.Attributes
{
	/// <summary>
	/// Summary description for BrowserNamePropertyAttribute.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
	public class BrowserNamePropertyAttribute : Attribute
	{
		public BrowserNamePropertyAttribute()
		{
		}
	}
}
