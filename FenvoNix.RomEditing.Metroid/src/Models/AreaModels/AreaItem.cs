/*
 * Models one area item as a type byte plus zero to two data bytes, with grid coordinates Y and X.
 * Load parses a record from a byte array and picks the data length from the low nibble of the type
 * byte. GetByteLength reports the size of what was read, and BuildPowerUp creates a type 0x02
 * record directly.
 */
using System;
using System.Collections.Generic;

namespace FenvoNix.RomEditing.Metroid.Models.AreaModels;

public class AreaItem
{
    /// <summary>
    /// Y and x are cast to byte, so values above 255 wrap; for example, 300 becomes 44.
    /// </summary>
    public static AreaItem BuildPowerUp(int y, int x, byte code, byte location)
    {
        AreaItem item = new AreaItem();
        item.Y = (byte)y;
        item.X = (byte)x;
        item.Type = 0x02;
        item.Data = new List<byte>();
        item.Data.Add(code);
        item.Data.Add(location);
        return item;
    }
    public byte Y { get; set; }

    public byte X { get; set; }

    public byte Type { get; set; }
    /// <summary>
    /// Keeps only the low nibble, so a type of 0x42 gives 2.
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
    /// Counts the type byte plus the data bytes but not Y or X, so a power up gives 3.
    /// </summary>
    public int GetByteLength()
    {
        return 1 + this.Data.Count;
    }
    /// <summary>
    /// Load does not set Y or X. The loop fills Data only up to the needed count, so Data is
    /// expected to be empty on entry.
    /// </summary>
    internal void Load(int addr, byte[] bytes)
    {
        this.Type = bytes[addr];
        addr++;
        int additionalBytes=0;
        // Low nibble 1 or 2 reads two data bytes, 4, 5 or 9 reads one, and any other value reads
        // none.
        switch (this.Type&0xf)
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
        while (this.Data.Count < additionalBytes)
        {
            var b = bytes[addr];
            this.Data.Add(b);
            addr++;
        }
    }
    public List<byte> Data { get; set; } = new List<byte>();
}
