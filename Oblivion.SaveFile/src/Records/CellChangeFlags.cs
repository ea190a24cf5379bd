/*
 * Gives names to the bits of a cell change record's flag word. It is a [Flags] enum over long with
 * one member per bit, from 0x1 up to 0x80000000.
 */
using System;

namespace Oblivion.SaveFile.Records
{
    /// <summary>
    /// Change flags for Cell ChangeRecord
    /// </summary>
    [Flags()]
    public enum CellChangeFlags : long
    {
        Form = 1,
        /// <summary>
        /// Created1 (0x2) and Created2 (0x4) are separate bits, and each can be set on its own.
        /// </summary>
        Created1 = 2,
        Created2 = 4,
        Flags = 8,
        FullName = 0x10,
        Ownership = 0x20,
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
        PathgridModified = 0x1000000,
        Unknown25 = 0x2000000,
        Unknown26 = 0x4000000,
        /// <summary>
        /// DetachTime is bit 27 and SeenData is bit 28. A value with both set has (value &amp;
        /// (DetachTime | SeenData)) == 0x18000000.
        /// </summary>
        DetachTime = 0x8000000,
        SeenData = 0x10000000,
        Unknown29 = 0x20000000,
        Unknown30 = 0x40000000,
        Unknown31 = 0x80000000
    }

}
