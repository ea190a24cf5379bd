using System;
using System.ComponentModel;

using Oblivion.SaveFile.Attributes;

namespace Oblivion.SaveFile
{
	/// <summary>
	/// Summary description for GlobalVariable.
	/// </summary>
	public class GlobalVariable
	{
		private long		m_id;
		private float		m_value;

		/// <summary>
		/// Variable unique id.
		/// </summary>
		[Browsable(true),
		BrowserValueFormat("X8"),
		Description("Variable's unique id.")]
		public long Id
		{
			get
			{
				return m_id;
			}
		}

		/// <summary>
		/// Variable's value.
		/// </summary>
		[Browsable(true),
		Description("Variable's value.")]
		public float Value
		{
			get
			{
				return m_value;
			}
		}

		/// <summary>
		/// Constructs new GlobalVariable instance with given id and value.
		/// </summary>
		/// <param name="id">Id of variable.</param>
		/// <param name="value">Value for variable.</param>
		protected GlobalVariable(long id, float value)
		{
			m_id = id;
			m_value = value;
		}

		/// <summary>
		/// Constructs new GlobalVariable instance with given reader.
		/// </summary>
		/// <param name="reader">Reader that contains variable data.</param>
		protected internal GlobalVariable(SaveFileReader reader)
		{
			if (reader == null)
			{
				throw new ArgumentNullException("reader");
			}

			// Four-byte id followed by a four-byte float; 8 bytes per variable.
			m_id = reader.ReadUInt32();
			m_value = reader.ReadSingle();
		}
	}
}
