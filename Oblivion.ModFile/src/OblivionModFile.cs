/*
 * Reads the leading header of a mod file into fields. ModFile opens the file read-only and hands
 * the stream to the TES4 constructor. That constructor pulls values in a fixed sequence through
 * the static ModFileReader helpers, which share the stream's position. It reads fixed-width fields
 * first, then text fields that sit between named tags, so each read depends on where the previous
 * one left the stream.
 */
using System; 
using System.IO; 
using System.Text; 

namespace Oblivion 
{ 
    namespace ModFile 
    { 
        public class TES4 
        { 
            public struct HEDR 
            { 
                public string version; 
                public long numRecords; 
                public ulong nextObjectId; 
            } 
            public struct OFST 
            { 
                public byte[] offset; 
                public byte typeNum; 
                public char[] type; 
                public UInt64 unknown; 
            } 
            public string Author; 
            public string Description; 
            public string Master; 
            public HEDR Header; 
            public OFST OffSet; 
            public UInt64 FileSize; 
            /// <summary>
            /// Reads 4, 8, 8, 3, 1 and 4 bytes in turn, 28 in all. Each tag-delimited value is then
            /// searched for from where the last search left off.
            /// </summary>
            public TES4(FileStream fs) 
            { 
                Header.version = ModFileReader.ReadFloatToString(fs); 
                Header.numRecords = ModFileReader.ReadLong(fs); 
                Header.nextObjectId = ModFileReader.ReadULong(fs); 
                OffSet.offset = ModFileReader.ReadBytes(fs, 3); 
                OffSet.typeNum = ModFileReader.ReadBytes(fs, 1)[0]; 
                OffSet.type = ModFileReader.ReadChars(fs, 4); 
                Author = ModFileReader.GetValue(fs, "CNAM", "SNAM"); 
                Description = ModFileReader.GetValue(fs, "SNAM", "MAST"); 
                Master = ModFileReader.GetValue(fs, "MAST", "DATA"); 
                // The result is discarded. When both tags are found, the stream is left at the
                // GRUP tag.
                ModFileReader.GetValue(fs, "DATA", "GRUP"); 
            } 
        } 
        public class ModFile 
        { 
            public TES4 TES4; 
            public ModFile(string Path) 
            { 
                // The stream is not closed if the TES4 constructor throws. The file is only read.
                FileStream fs = new FileStream(Path, FileMode.Open, FileAccess.Read); 
                TES4 = new TES4(fs); 
                fs.Close(); 
            } 
        } 
        public class ModFileReader 
        { 
            /// <summary>
            /// Every text and char decode in this class uses this encoding, so changing it affects
            /// all callers.
            /// </summary>
            public static Encoding s_encoding = Encoding.Default; 
            /// <summary>
            /// BitConverter uses the machine's byte order. Bytes the read does not fill stay zero.
            /// </summary>
            public static long ReadLong(FileStream fs) 
            { 
                int Len = 8; 
                byte[] bTemp = new byte[Len]; 
                fs.Read(bTemp, 0, Len); 
                return BitConverter.ToInt64(bTemp, 0); 
            } 
            public static UInt64 ReadULong(FileStream fs) 
            { 
                int Len = 8; 
                byte[] bTemp = new byte[Len]; 
                fs.Read(bTemp, 0, Len); 
                return BitConverter.ToUInt64(bTemp, 0); 
            } 
            /// <summary>
            /// Returns the four bytes decoded as text through s_encoding, not as a number.
            /// </summary>
            public static string ReadFloatToString(FileStream fs) 
            { 
                int Len = 4; 
                byte[] bTemp = new byte[Len]; 
                fs.Read(bTemp, 0, Len); 
                return s_encoding.GetString(bTemp); 
            } 
            public static byte[] ReadBytes(FileStream fs, int Count) 
            { 
                byte[] bTemp = new byte[Count]; 
                fs.Read(bTemp, 0, Count); 
                return bTemp; 
            } 
            public static char[] ReadChars(FileStream fs, int Count) 
            { 
                byte[] bTemp = new byte[Count]; 
                fs.Read(bTemp, 0, bTemp.Length); 
                return s_encoding.GetChars(bTemp); 
            } 
            /// <summary>
            /// Appends the decoded chars one by one, so a Count of 4 gives a string of up to four
            /// chars.
            /// </summary>
            public static string ReadCharsToString(FileStream fs, int Count) 
            { 
                char[] cTemp = ReadChars(fs, Count); 
                string Value = ""; 
                for (int i = 0; i < cTemp.Length; i++) 
                { 
                    Value += cTemp[i]; 
                } 
                return Value; 
            } 
            /// <summary>
            /// Decodes a 512-byte window from the current position and finds both tags in it. It
            /// returns the text between them, minus the two chars after the start tag and the last
            /// char before the end tag.
            /// </summary>
            public static string GetValue(FileStream fs, string StartString, string EndString) 
            { 
                long Start = fs.Position; 
                try 
                { 
                    int Count = 512; 
                    byte[] bTemp = new byte[Count]; 
                    fs.Read(bTemp, 0, Count); 
                    string sTemp = s_encoding.GetString(bTemp); 
                    int iStart = sTemp.IndexOf(StartString); 
                    // A missing tag yields an empty string and puts the stream back where it was,
                    // so the next field is looked for from the same place.
                    if (iStart == -1) { fs.Position = Start; return ""; } 
                    iStart += StartString.Length; 
                    int iEnd = sTemp.IndexOf(EndString); 
                    if (iEnd == -1) { fs.Position = Start; return ""; } 
                    // For example, with the start tag at 0 (iStart becomes 4) and the end tag at
                    // 20, this is Substring(6, 13), which covers indexes 6 to 18.
                    sTemp = sTemp.Substring(iStart + 2, iEnd - iStart - 1 - 2); 
                    // Position back to the end tag; a file shorter than the window read fewer bytes 
                    fs.Position = Start + iEnd; 
                    return sTemp; 
                } 
                catch 
                { 
                    // A negative substring length, such as an end tag found before the start tag,
                    // lands here and restores the position.
                    fs.Position = Start; 
                    return ""; 
                } 
            } 
            /// <summary>
            /// Also consumes the first byte that is neither 0 nor 8. At end of stream, ReadByte's
            /// -1 casts to 255, which ends the loop.
            /// </summary>
            public static void SkipNullByte(FileStream fs) 
            { 
                byte b = (byte)fs.ReadByte(); 
                while (b == 0 || b == 8) { b = (byte)fs.ReadByte(); } 
            } 
        } 
    }
}
