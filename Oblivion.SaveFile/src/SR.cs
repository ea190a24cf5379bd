/*
 * Typed access to localized message strings in the assembly resource Oblivion.SaveFile.SR. Each SR
 * property or method passes a key constant from the nested Keys class to Keys.GetString. That
 * method looks the key up in one static ResourceManager, using a culture field shared by every
 * caller. The three methods also run the text through string.Format with their arguments. Nothing
 * is cached, so each access does a fresh lookup and setting Culture changes every later message on
 * every thread. The library's exceptions take their messages from here, and record types take
 * their display names.
 */
namespace Oblivion.SaveFile
{
    using System.Resources;
    using System.Globalization;
    
    
    internal class SR
    {
        /// <summary>
        /// Only static members are used, so the private constructor prevents instances.
        /// </summary>
        private SR()
        {
        }
        
        /// <summary>
        /// Forwards to Keys.Culture, the single field read by both lookup and formatting. It starts
        /// as null, which makes ResourceManager use the current thread's UI culture.
        /// </summary>
        internal static CultureInfo Culture
        {
            get
            {
                return SR.Keys.Culture;
            }
            set
            {
                SR.Keys.Culture = value;
            }
        }
        
        /// <summary>
        /// Message SaveFile.Read uses when the reader's position after UnknownData doesn't equal
        /// the form id table position recorded in the environment.
        /// </summary>
        internal static string InvalidFormIdTablePosition
        {
            get
            {
                return SR.Keys.GetString(SR.Keys.InvalidFormIdTablePosition);
            }
        }
        
        /// <summary>
        /// Like every property here, this looks the text up on each access. A key with no resource
        /// entry yields null rather than throwing.
        /// </summary>
        internal static string InvalidPreviewSize
        {
            get
            {
                return SR.Keys.GetString(SR.Keys.InvalidPreviewSize);
            }
        }
        
        internal static string InvalidPreviiewImage
        {
            get
            {
                return SR.Keys.GetString(SR.Keys.InvalidPreviiewImage);
            }
        }
        
        internal static string InvalidStream
        {
            get
            {
                return SR.Keys.GetString(SR.Keys.InvalidStream);
            }
        }
        
        internal static string InvalidUnknownData2
        {
            get
            {
                return SR.Keys.GetString(SR.Keys.InvalidUnknownData2);
            }
        }
        
        internal static string InvlaidGlobalVariableCollection
        {
            get
            {
                return SR.Keys.GetString(SR.Keys.InvlaidGlobalVariableCollection);
            }
        }
        
        /// <summary>
        /// Message SaveFile.Read uses when the reader still has data left after all sections are
        /// parsed.
        /// </summary>
        internal static string NotEndOfFileReached
        {
            get
            {
                return SR.Keys.GetString(SR.Keys.NotEndOfFileReached);
            }
        }
        
        internal static string OversizedBlockRecord
        {
            get
            {
                return SR.Keys.GetString(SR.Keys.OversizedBlockRecord);
            }
        }
        
        /// <summary>
        /// Message FormIdCollection uses when the stored id count exceeds int.MaxValue.
        /// </summary>
        internal static string OversizedFormIdCollection
        {
            get
            {
                return SR.Keys.GetString(SR.Keys.OversizedFormIdCollection);
            }
        }
        
        /// <summary>
        /// Message GroupRecord's reader constructor uses when the payload length exceeds
        /// int.MaxValue.
        /// </summary>
        internal static string OversizedGroupRecord
        {
            get
            {
                return SR.Keys.GetString(SR.Keys.OversizedGroupRecord);
            }
        }
        
        internal static string OversizedWorldSpaceIdCollection
        {
            get
            {
                return SR.Keys.GetString(SR.Keys.OversizedWorldSpaceIdCollection);
            }
        }
        
        /// <summary>
        /// Message the protected GroupRecord constructor uses when the flag array isn't
        /// GroupRecord.ParseFlagsLength (12) bytes long.
        /// </summary>
        internal static string ParseFlagsLengthInvalid
        {
            get
            {
                return SR.Keys.GetString(SR.Keys.ParseFlagsLengthInvalid);
            }
        }
        
        internal static string PluginNameEmpty
        {
            get
            {
                return SR.Keys.GetString(SR.Keys.PluginNameEmpty);
            }
        }
        
        internal static string TooManyGroupRecords
        {
            get
            {
                return SR.Keys.GetString(SR.Keys.TooManyGroupRecords);
            }
        }
        
        internal static string VariableWithSameId
        {
            get
            {
                return SR.Keys.GetString(SR.Keys.VariableWithSameId);
            }
        }
        
        internal static string WriteNotImplemented
        {
            get
            {
                return SR.Keys.GetString(SR.Keys.WriteNotImplemented);
            }
        }
        
        /// <summary>
        /// Display names for record kinds. The shown RecordType subclasses return AchrRecordType,
        /// AcreRecordType, CreatureRecordType or InformationRecordType from their Name override.
        /// </summary>
        internal static string CellRecordType
        {
            get
            {
                return SR.Keys.GetString(SR.Keys.CellRecordType);
            }
        }
        
        internal static string FactionRecordType
        {
            get
            {
                return SR.Keys.GetString(SR.Keys.FactionRecordType);
            }
        }
        
        internal static string BookRecordType
        {
            get
            {
                return SR.Keys.GetString(SR.Keys.BookRecordType);
            }
        }
        
        internal static string KeyRecordType
        {
            get
            {
                return SR.Keys.GetString(SR.Keys.KeyRecordType);
            }
        }
        
        internal static string NPCRecordType
        {
            get
            {
                return SR.Keys.GetString(SR.Keys.NPCRecordType);
            }
        }
        
        internal static string PackRecordType
        {
            get
            {
                return SR.Keys.GetString(SR.Keys.PackRecordType);
            }
        }
        
        internal static string InformationRecordType
        {
            get
            {
                return SR.Keys.GetString(SR.Keys.InformationRecordType);
            }
        }
        
        internal static string QuestRecordType
        {
            get
            {
                return SR.Keys.GetString(SR.Keys.QuestRecordType);
            }
        }
        
        internal static string AchrRecordType
        {
            get
            {
                return SR.Keys.GetString(SR.Keys.AchrRecordType);
            }
        }
        
        internal static string AcreRecordType
        {
            get
            {
                return SR.Keys.GetString(SR.Keys.AcreRecordType);
            }
        }
        
        internal static string RefrRecordType
        {
            get
            {
                return SR.Keys.GetString(SR.Keys.RefrRecordType);
            }
        }
        
        internal static string CreatureRecordType
        {
            get
            {
                return SR.Keys.GetString(SR.Keys.CreatureRecordType);
            }
        }
        
        /// <summary>
        /// Message the protected GroupRecord constructor uses when the type string isn't
        /// GroupRecord.TypeStringLength (4) characters long.
        /// </summary>
        internal static string GroupRecordTypeStringLength
        {
            get
            {
                return SR.Keys.GetString(SR.Keys.GroupRecordTypeStringLength);
            }
        }
        
        /// <summary>
        /// Name the base RecordType.Name builds for a code that has no dedicated subclass. For code
        /// 99, args is { 99 }, and the resource text decides where the value appears.
        /// </summary>
        internal static string UnknownRecordType(object type)
        {
            return SR.Keys.GetString(SR.Keys.UnknownRecordType, new object[] { type });
        }
        
        /// <summary>
        /// The version passed in becomes argument 0 of the UnsupportedVersion text.
        /// </summary>
        internal static string UnsupportedVersion(object versionNumber)
        {
            return SR.Keys.GetString(SR.Keys.UnsupportedVersion, new object[] { versionNumber });
        }
        
        /// <summary>
        /// The values become format arguments 0 and 1 in that order, so {0} is versionNumberLong
        /// and {1} is versionNumberByte.
        /// </summary>
        internal static string Version2Different(object versionNumberLong, object versionNumberByte)
        {
            return SR.Keys.GetString(SR.Keys.Version2Different, new object[] { versionNumberLong, versionNumberByte });
        }
        
        /// <summary>
        /// Holds the resource names and the lookup code. Each constant's value equals its own name
        /// and must match an entry name in the resource file exactly, since ResourceManager
        /// compares names with case sensitivity by default.
        /// </summary>
        internal class Keys
        {
            internal const string InvalidFormIdTablePosition = "InvalidFormIdTablePosition";
            internal const string InvalidPreviewSize = "InvalidPreviewSize";
            internal const string InvalidPreviiewImage = "InvalidPreviiewImage";
            internal const string InvalidStream = "InvalidStream";
            internal const string InvalidUnknownData2 = "InvalidUnknownData2";
            internal const string InvlaidGlobalVariableCollection = "InvlaidGlobalVariableCollection";
            internal const string NotEndOfFileReached = "NotEndOfFileReached";
            internal const string OversizedBlockRecord = "OversizedBlockRecord";
            internal const string OversizedFormIdCollection = "OversizedFormIdCollection";
            internal const string OversizedGroupRecord = "OversizedGroupRecord";
            internal const string OversizedWorldSpaceIdCollection = "OversizedWorldSpaceIdCollection";
            internal const string ParseFlagsLengthInvalid = "ParseFlagsLengthInvalid";
            internal const string PluginNameEmpty = "PluginNameEmpty";
            internal const string TooManyGroupRecords = "TooManyGroupRecords";
            internal const string VariableWithSameId = "VariableWithSameId";
            internal const string WriteNotImplemented = "WriteNotImplemented";
            internal const string CellRecordType = "CellRecordType";
            internal const string FactionRecordType = "FactionRecordType";
            internal const string BookRecordType = "BookRecordType";
            internal const string KeyRecordType = "KeyRecordType";
            internal const string NPCRecordType = "NPCRecordType";
            internal const string PackRecordType = "PackRecordType";
            internal const string InformationRecordType = "InformationRecordType";
            internal const string QuestRecordType = "QuestRecordType";
            internal const string AchrRecordType = "AchrRecordType";
            internal const string AcreRecordType = "AcreRecordType";
            internal const string RefrRecordType = "RefrRecordType";
            internal const string CreatureRecordType = "CreatureRecordType";
            internal const string GroupRecordTypeStringLength = "GroupRecordTypeStringLength";
            internal const string UnknownRecordType = "UnknownRecordType";
            internal const string UnsupportedVersion = "UnsupportedVersion";
            internal const string Version2Different = "Version2Different";
            /// <summary>
            /// One static value shared by all threads and callers; it is null until Culture is set.
            /// </summary>
            private static CultureInfo _culture;
            /// <summary>
            /// Created before Keys is first used. The base name together with this assembly locates
            /// the neutral resources and any satellite assemblies for other cultures.
            /// </summary>
            private static ResourceManager resourceManager = new ResourceManager("Oblivion.SaveFile.SR", typeof(SR).Assembly);
            
            private Keys()
            {
            }
            
            internal static CultureInfo Culture
            {
                get
                {
                    return _culture;
                }
                set
                {
                    _culture = value;
                }
            }
            
            /// <summary>
            /// Returns null for an unknown key. ResourceManager throws
            /// MissingManifestResourceException if no resources for the base name can be found at
            /// all.
            /// </summary>
            internal static string GetString(string key)
            {
                return resourceManager.GetString(key, _culture);
            }
            
            internal static string GetString(string key, object[] args)
            {
                string resource = resourceManager.GetString(key, _culture);
                // Formats with the same culture used for the lookup, so number formatting in the
                // arguments follows it. If the lookup returned null, string.Format throws
                // ArgumentNullException.
                return string.Format(_culture, resource, args);
            }
        }
    }
}
