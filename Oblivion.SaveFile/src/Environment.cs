using System;

namespace Oblivion.SaveFile
{
    /// <summary>
    /// Player environment data.
    /// </summary>
    /// <remarks>
    /// Some data are still unidentified.
    /// </remarks>
    public class Environment
    {
        #region Private variables
        /// <summary>
        /// Stored as long but filled from an unsigned 32-bit read, so values from 0 to 4294967295
        /// fit without going negative.
        /// </summary>
        private long m_formIdTablePosition;
        /// <summary>
        /// Unsigned 32-bit count widened to long, so a count above 2147483647 stays positive.
        /// </summary>
        private long m_recordCount;
        private byte[] m_unknownData1;
        private long m_cellId;
        private float m_cellX, m_cellY, m_cellZ;
        private GlobalVariableCollection m_globals;
        private byte[] m_TESClass;
        private byte[] m_processListData;
        private byte[] m_spectatorEventData;
        private byte[] m_skyWeatherData;
        private byte[] m_unknownData2;
        /// <summary>
        /// Parsed as a group record collection rather than kept as raw bytes, unlike the opaque
        /// sections around it.
        /// </summary>
        private GroupRecordCollection m_enhancedItems;
        private byte[] m_quickKeysData;
        private byte[] m_HUDReticle;
        private byte[] m_interfaceData;
        private byte[] m_regionsData;
        #endregion

        #region Properties
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("Count of Marwick records in file.")]
        public long RecordCount
        {
            get { return m_recordCount; }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("Position of form Id table in file.")]
        public long FormIdTablePosition
        {
            get { return m_formIdTablePosition; }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("Unknown data in start. Most likely part of Worldspace ID array.")]
        public byte[] UnknownData1
        {
            get { return m_unknownData1; }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("Cell where player is current located.")]
        public long CellId
        {
            get { return m_cellId; }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("Player's X location in cell.")]
        public float CellX
        {
            get { return m_cellX; }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("Player's Y location in cell.")]
        public float CellY
        {
            get { return m_cellY; }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("Player's Z location in cell.")]
        public float CellZ
        {
            get { return m_cellZ; }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("Global variables.")]
        public GlobalVariableCollection Globals
        {
            get { return m_globals; }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("Class data. Uknown format.")]
        public byte[] TESClass
        {
            get { return m_TESClass; }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("Process list data. Uknown format.")]
        public byte[] ProcessListData
        {
            get { return m_processListData; }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("Spectator event data. Uknown format.")]
        public byte[] SpectatorEventData
        {
            get { return m_spectatorEventData; }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("Sky and weather data. Unknown format.")]
        public byte[] SkyWeatherData
        {
            get { return m_skyWeatherData; }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("Uknown data just before crafted items data. 0 if there is no crafted items, 1 if there is at least some crafted items (that all are same type). Maybe there can be multiple sections of crafted items and this is used to count them. However, even if this is 0, then there is empty crafted items section.")]
        public byte[] UnknownData2
        {
            get { return m_unknownData2; }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("Enhanced items data. Using TES4 group record format.")]
        public GroupRecordCollection EnhancedItems
        {
            get { return m_enhancedItems; }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("Quick keys data. Unknown format.")]
        public byte[] QuickKeysData
        {
            get { return m_quickKeysData; }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("HUD reticle. Unknown format.")]
        public byte[] HUDReticle
        {
            get { return m_HUDReticle; }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("Interface data. Unknown format.")]
        public byte[] InterfaceData
        {
            get { return m_interfaceData; }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("Regions data. Unknown format.")]
        public byte[] RegionsData
        {
            get { return m_regionsData; }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="Environment"/> class.
        /// </summary>
        /// <param name="formIdTablePosition">File position in where form table begins.</param>
        /// <param name="recordCount">Count of form records in file.</param>
        /// <param name="unknownData1">Unknown data in start of environment block.</param>
        /// <param name="cellId">ID of cell where player is located.</param>
        /// <param name="cellX">Player's X position in cell.</param>
        /// <param name="cellY">Player's Y position in cell.</param>
        /// <param name="cellZ">Player's Z positiion in cell.</param>
        /// <param name="globals">Global variables.</param>
        /// <param name="TESClass">Player's class data. Unknown format.</param>
        /// <param name="processListData">Process list data. Unknown format.</param>
        /// <param name="spectatorEventData">Information from current spectator event. Unknown format.</param>
        /// <param name="skyWeatherData">Information from sky and weather system. Unknown information.</param>
        /// <param name="unknownData2">Unknown 4 bytes in some place (before crafted items data). Unknown format.</param>
        /// <param name="enhancedItems">Player's enhanced item information.</param>
        /// <param name="quickKeysData">Player's quickkeys. Unknown format.</param>
        /// <param name="HUDReticle">HUD Reticle. Unknown format.</param>
        /// <param name="interfaceData">Interface data. Unknown format.</param>
        /// <param name="regionsData">Region data. Unknown format.</param>
        protected Environment(long formIdTablePosition, long recordCount, byte[] unknownData1, long cellId, float cellX, float cellY, float cellZ, GlobalVariableCollection globals, byte[] TESClass, byte[] processListData, byte[] spectatorEventData, byte[] skyWeatherData, byte[] unknownData2, GroupRecordCollection enhancedItems, byte[] quickKeysData, byte[] HUDReticle, byte[] interfaceData, byte[] regionsData)
        {
            this.m_formIdTablePosition = formIdTablePosition;
            this.m_recordCount = recordCount;
            this.m_unknownData1 = unknownData1;
            this.m_cellId = cellId;
            this.m_cellX = cellX;
            this.m_cellY = cellY;
            this.m_cellZ = cellZ;
            this.m_globals = globals;
            this.m_TESClass = TESClass;
            this.m_processListData = processListData;
            this.m_spectatorEventData = spectatorEventData;
            this.m_skyWeatherData = skyWeatherData;
            this.m_unknownData2 = unknownData2;
            this.m_enhancedItems = enhancedItems;
            this.m_quickKeysData = quickKeysData;
            this.m_HUDReticle = HUDReticle;
            this.m_interfaceData = interfaceData;
            this.m_regionsData = regionsData;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Environment"/> class.
        /// </summary>
        /// <param name="reader">Save file reader which can be used to read data from save file.</param>
        /// <exception cref="ArgumentNullException">Argument <paramref name="reader"/> is null.</exception>
        protected internal Environment(SaveFileReader reader)
        {
            // Checked before any read so a null reader fails with ArgumentNullException instead of
            // a NullReferenceException partway through.
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            // Form id table position
            this.m_formIdTablePosition = reader.ReadUInt32();

            // Number of records in the file
            this.m_recordCount = reader.ReadUInt32();

            // Fixed 16 bytes with no length prefix; reading a different count misaligns the cell
            // id and everything after it.
            this.m_unknownData1 = reader.ReadBytes(16);

            // Read as unsigned 32 bits and widened to long, like the two header values.
            this.m_cellId = reader.ReadUInt32();

            // Three 32-bit floats in X, Y, Z order, 12 bytes in all.
            this.m_cellX = reader.ReadSingle();
            this.m_cellY = reader.ReadSingle();
            this.m_cellZ = reader.ReadSingle();

            #region Global variables
            // The collection consumes its own bytes from the reader, so it must finish exactly at
            // the start of the class block.
            this.m_globals = new GlobalVariableCollection(reader);
            #endregion

            // TESClass data
            this.m_TESClass = reader.ReadShortBlock();

            // Process list information
            this.m_processListData = reader.ReadShortBlock();

            // Spectator Event
            this.m_spectatorEventData = reader.ReadShortBlock();

            // Sky/weather
            this.m_skyWeatherData = reader.ReadShortBlock();

            // Fixed 4 bytes with no length prefix, read between the sky/weather block and the
            // enhanced items.
            this.m_unknownData2 = reader.ReadBytes(4);

            // Item enhancements
            this.m_enhancedItems = new GroupRecordCollection(reader);

            // Quick Keys
            this.m_quickKeysData = reader.ReadShortBlock();

            // HUD Reticule
            this.m_HUDReticle = reader.ReadShortBlock();

            // Menu interface
            this.m_interfaceData = reader.ReadShortBlock();

            // Region data
            this.m_regionsData = reader.ReadShortBlock();
        }
        #endregion
    }
}
