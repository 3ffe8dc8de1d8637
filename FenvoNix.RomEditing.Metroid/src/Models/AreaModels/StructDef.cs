/*
 * Holds a structure as rows of bytes, each stored as a length byte followed by its contents, with
 * 0xff ending the list. Load records the start address, and Save writes the rows back there.
 */
using System.Collections.Generic;

namespace FenvoNix.RomEditing.Metroid.Models.AreaModels;

public class StructDef
{
    private int _address;
    public List<byte[]> Rows { get; private set; } = new List<byte[]>();

    public int Height
    {
        get
        {
            return this.Rows.Count;
        }
    }

    internal void Load(int address, byte[] bytes)
    {
        _address = address;
        var read = false;
        var addr = _address;
        while (!read)
        {
            var rowLength = bytes[addr];

            addr++;
            // The length byte 0xff is the terminator, so no row can be 255 bytes long.
            if (rowLength == 0xff)
            {
                read = true;
            }
            else
            {
                var row = new byte[rowLength];
                for (int i = 0; i < rowLength; i++)
                {
                    row[i] = bytes[addr];
                    addr++;
                }
                this.Rows.Add(row);
            }
        }
    }

    /// <summary>
    /// Writes from the address that Load recorded, so Load must run first.
    /// </summary>
    internal void Save(byte[] bytes)
    {
        int addr = _address;
        foreach (var row in this.Rows)
        {
            bytes[addr] = (byte)row.Length;
            addr++;
            for (int i = 0; i < row.Length; i++)
            {
                bytes[addr] = row[i];
                addr++;
            }
        }
        bytes[addr] = 0xff;
    }
}
