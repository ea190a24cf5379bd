namespace Oblivion.SaveFile.Exceptions
{
	/// <summary>
	/// Summary description for NotSaveFileException.
	/// </summary>
	public class NotSaveFileException : SaveFileException
	{
		public NotSaveFileException(string message) : base(message)
		{}
	}
}
