/*
 * Gives names to the bits of a faction change record's flag word. It is a [Flags] enum over long,
 * and each member holds exactly one bit. The region around it is only for folding the code in an
 * editor and has no effect on the compiled code.
 */
using System;

namespace Oblivion.SaveFile.Records
{
    # region Change flags

    /// <summary>
    /// Change flags for Faction ChangeRecord
    /// </summary>
    [Flags()]
    public enum FactionChangeFlags : long
    {
        Form = 1,

        Unknown1 = 0x2,

        Flags = 0x4,
        
        /// <summary>
        /// Reactions is bit 3. Form | Flags | Reactions gives 0xD.
        /// </summary>
        Reactions = 0x8,

        /// <summary>
        /// Unkownn6 holds bit 0x10. It is a different member from Unknown6, which holds 0x40, so
        /// the two names must not be used in place of each other.
        /// </summary>
        Unkownn6 = 0x10,

        Unknown5 = 0x20,
        Unknown6 = 0x40,
        Unknown7 = 0x80,
        Unknown8 = 0x100,
        Unknown9 = 0x200,
        Unknown10 = 0x400,
        Unknown11 = 0x800,
        Unknown12 = 0x1000,
        Unknown13 = 0x2000,
        Unknown14 = 0x4000,
        Unknown15 = 0x8000,
        Unknown16 = 0x10000,
        Unknown17 = 0x20000,
        Unknown18 = 0x40000,
        Unknown19 = 0x80000,
        Unknown20 = 0x100000,
        Unknown21 = 0x200000,
        Unknown22 = 0x400000,
        Unknown23 = 0x800000,
        Unknown24 = 0x1000000,
        Unknown25 = 0x2000000,
        Unknown26 = 0x4000000,
        Unknown27 = 0x8000000,
        Unknown28 = 0x10000000,
        Unknown29 = 0x20000000,
        Unknown30 = 0x40000000,
        Unknown31 = 0x80000000
    }

    #endregion

}
