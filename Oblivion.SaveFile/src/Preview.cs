/*
 * Reads the save-game preview block: a 32-bit total length, then the save number, character name
 * and level, location, eight unexplained bytes, the save time and a 24-bit RGB image. The stream
 * packs image rows at 3 × width bytes, but Bitmap rows sit Stride bytes apart, so pixels are
 * copied into the locked Bitmap one row at a time. Afterwards the number of bytes consumed is
 * compared with the declared length, so any layout mismatch surfaces as an InvalidStreamException.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

using Oblivion.SaveFile.Attributes;
using Oblivion.SaveFile.Exceptions;

namespace Oblivion.SaveFile
{
	/// <summary>
	/// Summary description for Preview.
	/// </summary>
	public class Preview
	{
		private long		m_saveNumber;
		private string		m_characterName;
		private int			m_characterLevel;
		private string		m_location;
		private byte[]		m_unknownData1;
		private DateTime	m_saved;
		private Bitmap		m_image;

		[Browsable(true),
		Description("Save number.")]
		public long SaveNumber
		{
			get
			{
				return m_saveNumber;
			}
		}

		[Browsable(true),
		Description("Player's character name.")]
		public string CharacterName
		{
			get
			{
				return m_characterName;
			}
		}

		[Browsable(true),
		Description("Player's character level.")]
		public int CharacterLevel
		{
			get
			{
				return m_characterLevel;
			}
		}

		[Browsable(true),
		Description("Location where player character currently is.")]
		public string Location
		{
			get
			{
				return m_location;
			}
		}

		[Browsable(true),
		Description("Unknow data - maybe how long player has played game.")]
		public byte[] UnknownData1
		{
			get
			{
				return m_unknownData1;
			}
		}

		[Browsable(true),
		Description("When this save has been done.")]
		public DateTime Saved
		{
			get
			{
				return m_saved;
			}
		}

		[Browsable(true),
		Description("Preview image.")]
		public Image Image
		{
			get
			{
				return m_image;
			}
		}

		protected Preview(long saveNumber, string characterName, int characterLevel, string location, byte[] unknownData1, DateTime saved, Image image)
		{
		}

		protected internal Preview(SaveFileReader reader)
		{
			if (reader == null)
			{
				throw new ArgumentNullException("reader");
			}

			// The length covers only the bytes after this field, because startpos is taken after
			// reading it.
			uint	fullLength = reader.ReadUInt32();
			long	startpos = reader.BaseStream.Position;

			m_saveNumber = reader.ReadUInt32();
			m_characterName = reader.ReadShortString();
			m_characterLevel = reader.ReadUInt16();
			m_location = reader.ReadShortString();
			m_unknownData1 = reader.ReadBytes(8);
			m_saved = reader.ReadDateTime();

			// The stored size includes the two 4-byte dimensions, hence the minus 8; for example,
			// a 128 × 96 image stores 36872, leaving 36864 = 3 × 128 × 96.
			int		imageDataLength = reader.ReadInt32() - 8;
			Size	imageDimensions = new Size(reader.ReadInt32(), reader.ReadInt32());
			int		lineLength = 3 * imageDimensions.Width;

			// The pixel data size must not be negative, must fit in the remaining data and must
			// equal exactly three bytes per pixel; the 3L product keeps the multiplication from
			// overflowing int.
			if (imageDataLength < 0 || imageDataLength > reader.DataLeft ||
				imageDataLength != 3L * imageDimensions.Width * imageDimensions.Height)
			{
				throw new InvalidStreamException(SR.InvalidPreviiewImage);
			}

			m_image = new Bitmap(imageDimensions.Width, imageDimensions.Height);
			Rectangle imageRect = new Rectangle(new Point(0,0), imageDimensions);

			BitmapData data = m_image.LockBits(imageRect, ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);

			IntPtr	scan0 = data.Scan0;

			for (int i = 0; i < imageDimensions.Height; i++)
			{
				Marshal.Copy(reader.ReadBytes(lineLength), 0, scan0, lineLength);
				// Advance by Stride rather than lineLength, because Bitmap rows can be padded; for
				// example, width 5 gives a lineLength of 15 but a 24-bit stride of 16.
				scan0 = new IntPtr(scan0.ToInt64() + data.Stride);
			}

			m_image.UnlockBits(data);
			
			long	endpos = reader.BaseStream.Position;

			if (endpos - startpos != fullLength)
			{
				// The bitmap is disposed before throwing, because this instance is never handed
				// out and nothing else would release it.
				m_image.Dispose();
				throw new InvalidStreamException(SR.InvalidPreviewSize);
			}
		}
	}
}
