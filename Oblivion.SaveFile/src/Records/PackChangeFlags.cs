/*
 * Gives names to the bits of a pack change record's flag word. It is a [Flags] enum over long with
 * one member per bit, and only Form, PackageWaiting and NeverRun have names that are not UnknownN.
 */
using System;

namespace Oblivion.SaveFile.Records
{
    /// <summary>
    /// Change flags for Pack ChangeRecord
    /// </summary>
    [Flags()]
    public enum PackChangeFlags : long
    {
        Form = 1,
        Unknown1 = 0x2,
        Unknown2 = 0x4,
        Unknown3 = 0x8,
        Unknown4 = 0x10,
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
        /// <summary>
        /// The leading zero in 0x08000000 does not change the value. It is bit 27, the same as
        /// 0x8000000.
        /// </summary>
        PackageWaiting = 0x08000000,
        /// <summary>
        /// NeverRun is bit 28. With PackageWaiting also set, the value is 0x18000000.
        /// </summary>
        NeverRun = 0x10000000,
        Unknown29 = 0x20000000,
        Unknown30 = 0x40000000,
        Unknown31 = 0x80000000
    }

}
