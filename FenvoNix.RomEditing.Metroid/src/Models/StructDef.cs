/*
 * Reads a struct as rows of bytes, each prefixed by its length, up to a 0xFF end mark, and writes
 * them back in place from the load address. Height is the row count.
 */
using System.Collections.Generic;

namespace FenvoNix.RomEditing.Metroid.Models
{
    public class StructDef
    {
        public List<byte[]> Rows { get; private set; }
        public int Height { get { return Rows.Count; } }

        int _address;

        public StructDef()
        {
            Rows = new List<byte[]>();
        }

        internal void Load(int address, byte[] bytes)
        {
            _address = address;

            var loaded = false;
            var addr = _address;
            while (!loaded)
            {
                byte byteCount = bytes[addr];
                addr += 1;
                // A length byte of 0xFF ends the list, so a row can hold at most 254 bytes. An
                // empty row (length 0) is allowed.
                if (byteCount == 0xFF)
                {
                    loaded = true;
                }
                else
                {
                    var row = new byte[byteCount];
                    for (int i = 0; i < byteCount; i++)
                    {
                        row[i] = bytes[addr];
                        addr += 1;
                    }
                    Rows.Add(row);
                }
            }
        }

        internal void Save(byte[] bytes)
        {
            var addr = _address;
            foreach (var row in Rows)
            {
                bytes[addr] = (byte)row.Length;
                addr++;
                for (int i = 0; i < row.Length; i++)
                {
                    bytes[addr] = row[i];
                    addr++;
                }
            }
            // The end mark follows the last row; with no rows it lands at the start address.
            bytes[addr] = 0xFF;
        }
    }
}
