/*
 * Base exception for this library's save-file errors, so callers can catch one type; every
 * constructor just forwards to Exception.
 */
using System;

namespace Oblivion.SaveFile.Exceptions
{
	/// <summary>
	/// Summary description for SaveFileException.
	/// </summary>
	public class SaveFileException : Exception
	{
		public SaveFileException()
		{
		}

		public SaveFileException(string message) : base(message) 
		{
		}

		public SaveFileException(string message,Exception innerException) : base(message,innerException) 
		{
		}
	}
}
