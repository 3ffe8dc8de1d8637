/*
 * Parses one row of items: a Y byte, a two-byte little-endian next-row address, then item groups
 * up to and including a group whose Next is 0xff.
 */
using System.Collections.Generic;

namespace FenvoNix.RomEditing.Metroid.Models.AreaModels.Internal;

internal class ItemRow
{
    public byte Y { get; set; }
    public List<ItemRowGroup> Groups { get; private set; } = new List<ItemRowGroup>();
    private int _addrNextRow;


    public int GetByteLength()
    {
        int bytelength = 3;
        foreach (var group in this.Groups)
        {
            bytelength += group.GetByteLength();
        }
        return bytelength;
    }
    internal void Load(int addr, byte[] bytes)
    {
        this.Y = bytes[addr];
        addr++;
        byte b1 = bytes[addr];
        byte b2 = bytes[addr + 1];
        // Low byte comes first; for example, 0x34 then 0x12 gives 0x1234.
        this._addrNextRow = (b2 << 8) | (b1);
   
        addr += 2;
        var stop=false;
        while (!stop)
        {
            ItemRowGroup group = new ItemRowGroup();
            group.Load(addr, bytes);
            // The group with Next 0xff is still added, and it ends the row.
            if (group.Next == 0xff)
            {
                stop = true;
            }
            this.Groups.Add(group);

            addr += group.GetByteLength();
        }

    }

    /// <summary>
    /// A next-row address of 0xffff marks the last row.
    /// </summary>
    internal bool IsLast()
    {
        return this._addrNextRow == 0xffff;
    }
}
