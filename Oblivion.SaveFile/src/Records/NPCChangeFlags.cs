/*
 * Gives names to the bits of an NPC change record's flag word. It is a [Flags] enum over long with
 * 32 single-bit members. Its named bits match CreatureChangeFlags, except Fame, which sits where
 * that enum has Unknown19.
 */
using System;

namespace Oblivion.SaveFile.Records
{
    /// <summary>
    /// Change flags for NPC ChangeRecord
    /// </summary>
    [Flags()]
    public enum NPCChangeFlags : long
    {
        Form = 1,
        Unknown1 = 0x2,
        Health = 0x4,
        Attributes = 0x8,
        Data = 0x10,
        SpellList = 0x20,
        Factions = 0x40,
        Unknown7 = 0x80,
        Unknown8 = 0x100,
        Unknown9 = 0x200,
        Unknown10 = 0x400,
        Unknown11 = 0x800,
        Unknown12 = 0x1000,
        Unknown13 = 0x2000,
        Unknown14 = 0x4000,
        FullName = 0x8000,
        AIData = 0x10000,
        Skills = 0x20000,
        CombatStyle = 0x40000,
        /// <summary>
        /// Fame is 0x80000, which is bit 19, the one bit named here but not in CreatureChangeFlags.
        /// </summary>
        Fame = 0x80000,
        Unknown20 = 0x100000,
        Unknown21 = 0x200000,
        Unknown22 = 0x400000,
        Unknown23 = 0x800000,
        Unknown24 = 0x1000000,
        Unknown25 = 0x2000000,
        Unknown26 = 0x4000000,
        Unknown27 = 0x8000000,
        Modifiers = 0x10000000,
        Unknown29 = 0x20000000,
        Unknown30 = 0x40000000,
        Unknown31 = 0x80000000
    }

}
