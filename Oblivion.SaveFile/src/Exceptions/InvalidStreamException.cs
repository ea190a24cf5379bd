/*
 * Exception for save data whose layout can't be parsed, such as oversized counts or a misplaced
 * table; it only forwards messages to SaveFileException.
 */
using System;

namespace Oblivion.SaveFile.Exceptions
{
	/// <summary>
	/// Summary description for InvalidStreamException.
	/// </summary>
	public class InvalidStreamException : SaveFileException
	{
		public InvalidStreamException(string message) : base(message) 
		{
		}

		public InvalidStreamException(string message,Exception innerException) : base(message,innerException) 
		{
		}
	}
}
