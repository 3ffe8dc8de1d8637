/*
 * Parses and rewrites the variable-length item row records of an area. An ItemRow is a Y byte and
 * a little-endian next pointer, followed by groups read until one whose Next is 0xFF. An
 * ItemRowItem is a type byte followed by as many data bytes as its low nibble calls for. ItemRow
 * saves in place at the address it was loaded from, and the byte lengths decide where each
 * following group is written.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace FenvoNix.RomEditing.Metroid.Models
{
    public class ItemRowItem
    {
        /// <summary>
        /// This is the low nibble of Type. The high nibble stays in Type but is ignored here and in
        /// the switches below.
        /// </summary>
        public byte BaseType { get { return (byte)(Type & 0x0F); } }
        public byte Type { get; set; }
        public string TypeString
        {
            get
            {
                switch (Type & 0x0F)
                {
                    case 0x01: { return "Squeept"; }
                    case 0x02: { return "Power Up"; }
                    case 0x03: { return "Swarm"; }
                    case 0x04: { return "Elevator"; }
                    case 0x05: { return "Cannon"; }
                    case 0x06: { return "Mother Brain"; }
                    case 0x07: { return "Zebetite"; }
                    case 0x08: { return "Rinkas"; }
                    case 0x09: { return "Door"; }
                    case 0x0A: { return "Palette Changer"; }
                    default: { return "?"; }
                }
            }
        }
        public List<byte> Data { get; private set; }

        public ItemRowItem()
        {
            Data = new List<byte>();
        }

        public int GetByteLength()
        {
            return 1 + Data.Count;
        }

        internal void Load(int addr, byte[] bytes)
        {
            Type = bytes[addr];
            addr++;
            int numDataBytes = 0;
            // Example: Type 0x32 has low nibble 2, so two data bytes follow and GetByteLength
            // returns 3. Types not listed carry no data.
            switch (Type & 0x0F)
            {
                case 0x01: { numDataBytes = 2; break; }
                case 0x02: { numDataBytes = 2; break; }
                case 0x04: { numDataBytes = 1; break; }
                case 0x05: { numDataBytes = 1; break; }
                case 0x09: { numDataBytes = 1; break; }
                default: { break; }
            }
            while (Data.Count < numDataBytes)
            {
                var b = bytes[addr];
                Data.Add(b);
                addr++;
            }
        }

        internal void Save(int addr, byte[] bytes)
        {
            bytes[addr] = Type;
            addr++;
            foreach (var b in Data)
            {
                bytes[addr] = b;
                addr++;
            }
        }
    }

    public class ItemRow
    {
        public byte Y { get; set; }
        public List<ItemRowGroup> Groups { get; private set; }

        public ItemRow()
        {
            Groups = new List<ItemRowGroup>();
        }

        /// <summary>
        /// The length is the three header bytes (Y and the two-byte pointer) plus every group's
        /// length.
        /// </summary>
        public int GetByteLength()
        {
            int byteLength = 3;
            foreach (var g in Groups)
            {
                byteLength += g.GetByteLength();
            }
            return byteLength;
        }

        int _baseAddress;
        int _addrNext;
        internal void Load(int addr, byte[] bytes)
        {
            _baseAddress = addr;
            Y = bytes[addr];
            addr++;
            byte b1 = bytes[addr];
            byte b2 = bytes[addr + 1];
            _addrNext = (b2 << 8) | b1;
            addr += 2;
            var loaded = false;
            while (!loaded)
            {
                var g = new ItemRowGroup();
                g.Load(addr, bytes);
                // The group carrying the 0xFF end mark is still added, so Groups always ends with
                // it and the byte length includes it.
                if (g.Next == 0xFF)
                {
                    loaded = true;
                }
                Groups.Add(g);
                addr += g.GetByteLength();
            }
        }

        /// <summary>
        /// Only the all-ones pointer ends the list; LoadItemRows uses this check instead of
        /// following the pointer.
        /// </summary>
        internal bool IsLast()
        {
            return _addrNext == 0xFFFF;
        }

        internal void Save(byte[] bytes)
        {
            var addr = _baseAddress;
            bytes[addr] = Y;
            addr++;
            // The next pointer is written back unchanged, low byte first.
            bytes[addr] = (byte)(_addrNext & 0xFF);
            addr++;
            bytes[addr] = (byte)(_addrNext >> 8);
            addr++;
            foreach (var g in Groups)
            {
                g.Save(addr, bytes);
                addr += g.GetByteLength();
            }
        }
    }
}
