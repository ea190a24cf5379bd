/*
 * Builds throwaway binary fixtures on disk: a fresh temp folder, minimal save files and minimal
 * plugin files. WriteSave and WritePlugin lay out headers with BinaryWriter through shared helpers
 * for typed fields, byte-prefixed zero-terminated strings and 16-bit date parts. Sections whose
 * size must come before them are first built in a MemoryStream, so their length is known.
 */
using System;
using System.IO;
using System.Text;

namespace Tests
{
    /// <summary>
    /// Writes the small game files the tests read: saves (.ess) and plugins (.esp).
    /// </summary>
    static class TestFiles
    {
        public static string NewFolder()
        {
            // The GUID in "N" format is 32 hex digits without dashes, so each call gets a distinct
            // folder.
            string dir = Path.Combine(Path.GetTempPath(), "launcher-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// A save with a 2 x 2 preview image and empty environment, record and id tables.
        /// </summary>
        public static void WriteSave(string path, byte version, string name, ushort level, string location, DateTime saved, params string[] plugins)
        {
            using (BinaryWriter w = new BinaryWriter(File.Create(path)))
            {
                w.Write(Encoding.ASCII.GetBytes("TES4SAVEGAME"));
                w.Write((byte)0);
                w.Write(version);
                WriteDate(w, saved);
                // The version goes in twice: as a byte after the zero byte, and widened to uint
                // after the date.
                w.Write((uint)version);

                MemoryStream preview = new MemoryStream();
                BinaryWriter p = new BinaryWriter(preview);
                p.Write(7u);
                WriteShortString(p, name);
                p.Write(level);
                WriteShortString(p, location);
                p.Write(new byte[8]);
                WriteDate(p, saved);
                // Image block size: 2 * 2 * 3 = 12 pixel bytes plus the two 4-byte dimensions, 20
                // in all.
                p.Write(2 * 2 * 3 + 8);
                p.Write(2);
                p.Write(2);
                p.Write(new byte[2 * 2 * 3]);
                // The preview's length is only known once the MemoryStream is filled, so it is
                // written ahead of the copied bytes.
                w.Write((uint)preview.Length);
                w.Write(preview.ToArray());

                w.Write((byte)plugins.Length);
                foreach (string plugin in plugins)
                    WriteShortString(w, plugin);

                // Remembers where the first zero uint lands so it can later be overwritten with
                // the table offset.
                long tablePositionField = w.BaseStream.Position;
                w.Write(0u);
                w.Write(0u);
                w.Write(new byte[16]);
                w.Write(0u);
                w.Write(0f); w.Write(0f); w.Write(0f);
                w.Write((ushort)0);
                for (int i = 0; i < 4; i++) w.Write((ushort)0);
                w.Write(new byte[4]);
                w.Write(0u);
                for (int i = 0; i < 4; i++) w.Write((ushort)0);
                w.Write(0u);

                long tablePosition = w.BaseStream.Position;
                w.Write(0u);
                w.Write(0u);
                // Patches the placeholder with tablePosition; disposing the writer at the end of
                // the using block flushes it.
                w.Seek((int)tablePositionField, SeekOrigin.Begin);
                w.Write((uint)tablePosition);
            }
        }

        /// <summary>
        /// A plugin whose TES4 header holds the given author, description (none if null) and
        /// master, followed by one group of padding (1044 bytes) as a real plugin has records there.
        /// </summary>
        public static void WritePlugin(string path, string author, string description, string master)
        {
            MemoryStream fields = new MemoryStream();
            BinaryWriter f = new BinaryWriter(fields);
            // HEDR's payload is 12 bytes: float 1.0, int 0 and int 0x800, joined by WriteField.
            WriteField(f, "HEDR", BitConverter.GetBytes(1.0f), BitConverter.GetBytes(0), BitConverter.GetBytes(0x800));
            WriteField(f, "CNAM", Encoding.ASCII.GetBytes(author + "\0"));
            if (description != null) WriteField(f, "SNAM", Encoding.ASCII.GetBytes(description + "\0"));
            WriteField(f, "MAST", Encoding.ASCII.GetBytes(master + "\0"));
            WriteField(f, "DATA", new byte[8]);

            using (BinaryWriter w = new BinaryWriter(File.Create(path)))
            {
                w.Write(Encoding.ASCII.GetBytes("TES4"));
                w.Write((uint)fields.Length);
                w.Write(new byte[12]);
                w.Write(fields.ToArray());
                w.Write(Encoding.ASCII.GetBytes("GRUP"));
                // 20 + 1024 = 1044 counts the group's own 20 bytes ("GRUP", this size, "GMST" and
                // 8 zero bytes) plus 1024 bytes of padding.
                w.Write(20u + 1024);
                w.Write(Encoding.ASCII.GetBytes("GMST"));
                w.Write(new byte[8 + 1024]);
            }
        }

        static void WriteField(BinaryWriter w, string type, params byte[][] parts)
        {
            int length = 0;
            foreach (byte[] part in parts) length += part.Length;
            w.Write(Encoding.ASCII.GetBytes(type));
            // The length is cut to 16 bits, so a payload over 65535 bytes would wrap.
            w.Write((ushort)length);
            foreach (byte[] part in parts) w.Write(part);
        }

        static void WriteShortString(BinaryWriter w, string s)
        {
            // The prefix counts the terminating zero: "Ann" writes 4, then 'A', 'n', 'n', 0.
            w.Write((byte)(s.Length + 1));
            w.Write(Encoding.ASCII.GetBytes(s));
            w.Write((byte)0);
        }

        static void WriteDate(BinaryWriter w, DateTime d)
        {
            // Eight 16-bit parts make 16 bytes; the day of week (Sunday = 0) sits between month
            // and day.
            foreach (int part in new int[] { d.Year, d.Month, (int)d.DayOfWeek, d.Day, d.Hour, d.Minute, d.Second, d.Millisecond })
                w.Write((ushort)part);
        }
    }
}
