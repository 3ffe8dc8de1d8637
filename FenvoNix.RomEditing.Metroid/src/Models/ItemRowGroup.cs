/*
 * Reads and writes one group record laid out as an X byte, a Next byte, item records and a zero
 * terminator; GetByteLength returns the size of that layout.
 */
using System;
using System.Collections.Generic;

namespace FenvoNix.RomEditing.Metroid.Models
{

    public class ItemRowGroup
    {
        public List<ItemRowItem> Items { get; private set; } = new List<ItemRowItem>();

        public Byte X { get; set; }
        public Byte Next { get; private set; }

        public int GetByteLength()
        {
            // Covers X, Next and the closing zero; for example, two 3-byte items give 3 + 6 = 9.
            var result = 3;

            foreach (var item in this.Items)
            {
                result += item.GetByteLength();
            }

            return result;
        }

        internal void Load(int addr, Byte[] bytes)
        {
            this.X = bytes[addr];
            addr++;
            this.Next = bytes[addr];
            addr++;
            var finished = false;
            while (!finished)
            {
                // A zero byte where an item would start ends the group.
                if (bytes[addr] == 0)
                {
                    finished = true;
                }
                else
                {
                    var item = new ItemRowItem();
                    item.Load(addr, bytes);
                    this.Items.Add(item);
                    // Stepping by the item's own length lands on the next item's first byte.
                    addr += item.GetByteLength();
                }
            }
        }

        internal void Save(int addr, Byte[] bytes)
        {
            bytes[addr] = this.X;
            addr++;
            bytes[addr] = this.Next;
            addr++;
            foreach (var item in this.Items)
            {
                item.Save(addr, bytes);
                addr += item.GetByteLength();
            }

            // Writes the zero terminator that Load stops on.
            bytes[addr] = 0;
            addr++;
        }
    }
}
