/*
 * Parses a whole save from a file or stream into its sections, then checks that the input was
 * consumed exactly. Constructors pick the source and an optional RecordTypeFinder. Read then opens
 * a SaveFileReader that points back to this object and parses, in stream order, the header,
 * preview, plugins, environment, records, unknown data, form ids and world space ids. The static
 * IsValid and ReadPreview overloads only look at the start of a save and don't build a SaveFile.
 */
using System;
using System.IO;
using Oblivion.SaveFile.Records;
using Oblivion.SaveFile.Exceptions;
using System.ComponentModel;

namespace Oblivion.SaveFile
{
	public class SaveFile
	{
		private Header m_header;
		private Preview m_preview;
		private PluginCollection m_plugins;
		private Environment m_environment;
		private MasterRecordCollection m_records;
		private UnknownData m_unknownData;		
		private FormIdCollection m_formIds;
		private WorldSpaceIdCollection m_worldSpaceIds;

		[Browsable(true)]
		public Header Header
		{
			get
			{
				return m_header;
			}
		}
		
		[Browsable(true)]
		public Preview Preview
		{
			get
			{
				return m_preview;
			}
		}

		[Browsable(true)]
		public PluginCollection Plugins
		{
			get
			{
				return m_plugins;
			}
		}

		[Browsable(true)]
		public Environment Environment
		{
			get
			{
				return m_environment;
			}
		}

		[Browsable(true)]
		public MasterRecordCollection Records
		{
			get
			{
				return m_records;
			}
		}

		[Browsable(true)]
		[Description("Unknown data after records.")]
		public UnknownData UnknownData
		{
			get
			{
				return m_unknownData;
			}
		}

		[Browsable(true)]
		public FormIdCollection FormIds
		{
			get
			{
				return m_formIds;
			}
		}

		[Browsable(true)]
		public WorldSpaceIdCollection WorldSpaceIds
		{
			get
			{
				return m_worldSpaceIds;
			}
		}

		/// <summary>
		/// MasterRecordCollection reads this through the reader's SaveFile during parsing, so it
		/// has to be set before Read runs.
		/// </summary>
		public RecordTypeFinder TypeFinder
		{
			get
			{
				return m_typeFinder;
			}
		}

		/// <summary>
		/// Returns true if file exists and contains valid save file header
		/// </summary>
		/// <param name="path"></param>
		/// <returns></returns>
		public static bool IsValid(string path)
		{
			// A missing file returns false instead of throwing.
			if(!File.Exists(path))
				return false;
			// The file is opened read-only with FileShare.Read, so other readers can still open
			// it; the stream is closed on return.
			using(FileStream stream = new FileStream(path,FileMode.Open,FileAccess.Read,FileShare.Read))
				return IsValid(stream);
		}

		/// <summary>
		/// Returns true if stream contains valid save file header.
		/// </summary>
		/// <param name="stream"></param>
		/// <returns></returns>
		public static bool IsValid(Stream stream)
		{
			if(stream == null)
				throw new ArgumentNullException("stream");

			// No owning SaveFile is attached, and the length passed is the full stream length,
			// whatever the current position is.
			using(SaveFileReader reader = new SaveFileReader(null,stream,stream.Length))
				return Header.IsValid(reader);
		}

		/// <summary>
		/// Returns preview from save file in file specified by path is save file is Oblivion save file
		/// </summary>
		/// <param name="path"></param>
		/// <returns></returns>
		public static Preview ReadPreview(string path)
		{
			// Returns null both for a missing file and for a file whose header doesn't pass the
			// check.
			if(!File.Exists(path))
				return null;
			using(FileStream stream = new FileStream(path,FileMode.Open,FileAccess.Read,FileShare.Read))
				return ReadPreview(stream);
		}

		/// <summary>
		/// Returns preview from save file in stream if it's Oblivion save file
		/// </summary>
		/// <param name="stream"></param>
		/// <returns></returns>
		public static Preview ReadPreview(Stream stream)
		{
			if(stream == null)
				throw new ArgumentNullException("stream");

			using(SaveFileReader reader = new SaveFileReader(null,stream,stream.Length))
				return Header.IsValid(reader) ? new Preview(reader) : null;
		}

		/// <summary>
		/// Field initializers run before any constructor body, so constructors without a finder
		/// keep this default. The others replace it before calling Read.
		/// </summary>
		private RecordTypeFinder m_typeFinder = new RecordTypeFinder(null);

		public SaveFile(string path)
		{
			Read(path);
		}

		public SaveFile(string path,RecordTypeFinder typeFinder)
		{
			if(typeFinder == null)
				throw new ArgumentNullException("typeFinder");
			m_typeFinder = typeFinder;
			Read(path);
		}

		public SaveFile(Stream stream)
		{
			if(stream == null)
				throw new ArgumentNullException("stream");
			// Parses from the current position to the end: a 1,000-byte stream at position 200
			// gives 800 bytes to parse.
			Read(stream,stream.Length - stream.Position);
		}

		public SaveFile(Stream stream,RecordTypeFinder typeFinder)
		{
			if(stream == null)
				throw new ArgumentNullException("stream");
			if(typeFinder == null)
				throw new ArgumentNullException("typeFinder");
			m_typeFinder = typeFinder;
			Read(stream,stream.Length - stream.Position);
		}

		public SaveFile(Stream stream,long dataLength)
		{			
			// A null stream is caught by Read, which throws ArgumentNullException.
			Read(stream,dataLength);
		}

		public SaveFile(Stream stream,long dataLength,RecordTypeFinder typeFinder)
		{
			if(typeFinder == null)
				throw new ArgumentNullException("typeFinder");
			m_typeFinder = typeFinder;
			Read(stream,dataLength);
		}

		/// <summary>
		/// No section is read, so every property stays null until a Read overload is called.
		/// </summary>
		protected SaveFile()
		{
		}
		
		protected void Read(string path)
		{
			// dataLength is the whole file length, so parsing starts at offset 0 of the file.
			using(FileStream stream = new FileStream(path,FileMode.Open,FileAccess.Read,FileShare.Read))
				Read(stream,stream.Length);
		}		

		protected void Read(Stream stream,long dataLength)
		{
			if(stream == null)
				throw new ArgumentNullException("stream");

			// A zero or negative length returns with every section still null, and no exception is
			// raised.
			if(dataLength <= 0) // nothing to read
				return;

			// The reader is disposed when the block ends, including when parsing throws.
			using(SaveFileReader reader = new SaveFileReader(this,stream,dataLength))
			{
				Read(reader);
				
				// check if we read all the data
				if(reader.DataLeft != 0)
					throw new InvalidStreamException(SR.NotEndOfFileReached);
			}
		}

		protected void Read(SaveFileReader reader)
		{
			if(reader == null)
				throw new ArgumentNullException("reader");
			// Each constructor consumes its section in turn, so the order of these lines is the
			// file layout and can't be changed.
			m_header = new Header(reader);
			m_preview = new Preview(reader);
			m_plugins = new PluginCollection(reader);			
			m_environment = new Environment(reader);
			// MasterRecordCollection reads the record count through reader.SaveFile.Environment,
			// so it relies on m_environment being assigned on the line above.
			m_records = new MasterRecordCollection(reader);
			m_unknownData = new UnknownData(reader);
			// The recorded table offset, counted from the start of the save, checks that everything
			// before it was consumed exactly.
			if(reader.RelativePosition != m_environment.FormIdTablePosition)
				throw new InvalidStreamException(SR.InvalidFormIdTablePosition);
            // Form ids and world space ids are read only after the offset check has passed.
            m_formIds = new FormIdCollection(reader);
			m_worldSpaceIds = new WorldSpaceIdCollection(reader);
		}

		public void Write(string path)
		{
			using(FileStream stream = new FileStream(path,FileMode.Create,FileAccess.Write,FileShare.None))
				Write(stream);
		}


		public void Write(Stream stream)
		{			
			throw new NotImplementedException(SR.WriteNotImplemented);
		}
	}
}
