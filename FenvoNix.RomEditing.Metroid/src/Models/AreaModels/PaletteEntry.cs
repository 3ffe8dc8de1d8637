/*
 * Reads a chain of palette records, each a big-endian PPU address, a count byte and that many data
 * bytes. Records are linked until a 0 byte follows the data.
 */
namespace FenvoNix.RomEditing.Metroid.Models.AreaModels;

public class PaletteEntry
{
    private int _address;

    public int PPUAddress { get; private set; }
    public byte[] Bytes { get; private set; }
    public PaletteEntry NextPaletteEntry { get; set; }

    internal void Load(int addr, byte[] bytes)
    {
        _address = addr;
        var b1 = bytes[addr];
        var b2 = bytes[addr + 1];

        // High byte comes first; for example, 0x3F then 0x00 gives 0x3F00.
        this.PPUAddress = (b1 << 8) + b2;
        var count = bytes[addr + 2];
        // When bit 0x40 of the count is set, only one data byte is read; for example, 0x44 gives
        // 1.
        if (0x40 == (count & 0x40))
        {
            count = 1;
        }
        Bytes = new byte[count];
        addr += 3;
        for (int i = 0; i < count; i++)
        {
            Bytes[i] = bytes[addr];
            addr++;
        }
        if (bytes[addr] != 0)
        {
            NextPaletteEntry = new PaletteEntry();
            NextPaletteEntry.Load(addr, bytes);
        }
    }
    /// <summary>
    /// Rewrites only the data bytes of each entry, leaving the address and count as loaded.
    /// </summary>
    internal void Save(byte[] bytes)
    {
        var addr = _address + 3;

        for (int i = 0; i < Bytes.Length; i++)
        {
            bytes[addr] = this.Bytes[i];
            addr++;
        }

        if (NextPaletteEntry != null)
        {
            NextPaletteEntry.Save(bytes);
        }
    }
}
