/*
 * Parses one item inside an item row group: a type byte, then zero to two data bytes chosen by the
 * low nibble of the type. TypeString names that nibble. GetByteLength tells the group how far to
 * step to reach the next item.
 */
using System;
using System.Collections.Generic;

namespace FenvoNix.RomEditing.Metroid.Models.AreaModels.Internal;

internal class ItemRowItem
{
    public List<byte> Data { get; private set; } = new List<byte>();

    public byte Type { get; set; }
    /// <summary>
    /// Keeps only the low nibble of Type, so 0x42 gives 2.
    /// </summary>
    public byte BaseType
    {
        get
        {
            return (byte)(this.Type & 0xf);
        }
    }
    public string TypeString
    {
        get
        {
            switch (this.Type & 0xf)
            {
                case 0x1: return "Squeept";
                case 0x2: return "Power Up";
                case 0x3: return "Swarm";
                case 0x4: return "Elevator";
                case 0x5: return "Cannon";
                case 0x6: return "Mother Brain";
                case 0x7: return "Zebetite";
                case 0x8: return "Rinkas";
                case 0x9: return "Door";
                case 0xa: return "Palette Changer";
                default: return "?";
            }
        }
    }

    /// <summary>
    /// Counts one type byte plus the data bytes; for example, nibble 4 gives 2.
    /// </summary>
    public int GetByteLength()
    {
        return 1 + this.Data.Count;
    }
    internal void Load(int addr, byte[] bytes)
    {
        this.Type = bytes[addr];
        addr++;
        int additionalBytes = 0;
        // Nibble 1 or 2 reads two data bytes, and 4, 5 or 9 reads one. Any other nibble reads
        // none, so the item is a lone type byte.
        switch (this.Type & 0xf)
        {
            case 1: //squeept
                additionalBytes = 2;
                break;
            case 2: //power up
                additionalBytes = 2;
                break;
            case 4: //elevator
                additionalBytes = 1;
                break;
            case 5: //cannon
                additionalBytes = 1;
                break;
            case 9: //transition
                additionalBytes = 1;
                break;

        }
        // Counts from the current Data size, so Data should be empty when Load starts.
        while (this.Data.Count < additionalBytes)
        {
            var b = bytes[addr];
            this.Data.Add(b);
            addr++;
        }
    }
}
