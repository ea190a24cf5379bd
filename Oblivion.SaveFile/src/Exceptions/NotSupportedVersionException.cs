namespace Oblivion.SaveFile.Exceptions
{
	/// <summary>
	/// Summary description for NotSupportedVersionException.
	/// </summary>
	public class NotSupportedVersionException : SaveFileException
	{
		/// <summary>
		/// Thrown when the header version byte is not in Header.SupportedVersions.
		/// </summary>
		public NotSupportedVersionException(string message) : base(message)
		{}
	}
}
