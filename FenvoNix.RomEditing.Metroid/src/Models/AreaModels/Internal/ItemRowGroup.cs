/*
 * Parses one group in an item row: an X byte, a Next byte, then items until a 0x00 byte.
 */
using System.Collections.Generic;

namespace FenvoNix.RomEditing.Metroid.Models.AreaModels.Internal;

internal class ItemRowGroup
{
    public List<ItemRowItem> Items { get; private set; } = new List<ItemRowItem>();
    public byte X { get; set; }
    public byte Next { get; private set; }
    public int GetByteLength()
    {
        // Counts two bytes for X and Next plus one for the 0x00 terminator; for example, a group
        // with one power up gives 3 + 3 = 6.
        int bytelength = 3;
        foreach (var item in this.Items)
        {
            bytelength += item.GetByteLength();
        }
        return bytelength;
    }
    internal void Load(int addr, byte[] bytes)
    {
        this.X = bytes[addr];
        addr++;
        this.Next = bytes[addr];
        addr++;
        var stop = false;
        while (!stop)
        {
            // The terminator is not added as an item. The caller steps past it by adding
            // GetByteLength.
            if (bytes[addr] == 0x00)
            {
                stop = true;
            }
            else
            {
                ItemRowItem item = new ItemRowItem();
                item.Load(addr, bytes);
                this.Items.Add(item);
                addr += item.GetByteLength();
            }
        }
    }

}
