/*
 * Wraps one form identifier read from the save stream. The value from ReadUInt32 is held in a
 * long, and Id is shown as eight hex digits.
 */
using System;
using System.ComponentModel;
using Oblivion.SaveFile.Attributes;

namespace Oblivion.SaveFile
{
	/// <summary>
	/// Summary description for FormId.
	/// </summary>
	public class FormId
	{
		private long m_id;

		[Description("Form identification.")]
		[Browsable(true)]
		[BrowserValueFormat("X8")]
		public long Id
		{
			get
			{
				return m_id;
			}
		}

		protected FormId(long id)
		{
			m_id = id;
		}

		protected internal FormId(SaveFileReader reader)
		{
			if(reader == null)
				throw new ArgumentNullException("reader");

			m_id = reader.ReadUInt32();
		}
	}
}
