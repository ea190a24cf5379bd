/*
 * Gives names to the bits of a world entity change record's flag word. It is a [Flags] enum over
 * long with one member per bit, and most bits have names. For example, Form | Move | Inventory
 * gives 0x8000005.
 */
using System;

namespace Oblivion.SaveFile.Records
{
    /// <summary>
    /// Change flags for World IEntity ChangeRecord.
    /// </summary>
    [Flags()]
    public enum WorldIEntityChangeFlags : long
    {
        Form = 1,
        CreatedNewReference = 0x2,
        /// <summary>
        /// Move (0x4) and HavokMove (0x8) are separate bits. Together they give 0xC.
        /// </summary>
        Move = 0x4,
        HavokMove = 0x8,
        Scale = 0x10,
        AllExtra = 0x20,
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
        HadHavokMoveFlag = 0x80000,
        Unknown20 = 0x100000,
        Unknown21 = 0x200000,
        Unknown22 = 0x400000,
        OblivionFlag = 0x800000,
        SavedMovementData = 0x1000000,
        Animation = 0x2000000,
        ExtraScript = 0x4000000,
        Inventory = 0x8000000,
        ExtraLeveldCreature = 0x10000000,
        Unknown29 = 0x20000000,
        DisableState = 0x40000000,
        /// <summary>
        /// CellChanged is the top bit, 0x80000000. As a long it is 2147483648 and positive, so the
        /// literal needs no cast.
        /// </summary>
        CellChanged = 0x80000000
    }

}
