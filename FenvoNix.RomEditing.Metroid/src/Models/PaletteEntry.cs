/*
 * Reads a chain of palette records, each a two-byte big-endian PPU address, a count byte and that
 * many data bytes, following them until a 0x00 byte. A count with bit 0x40 set is treated as one
 * data byte. Save rewrites only the data bytes, skipping the three header bytes, and recurses
 * along the chain, so each address and count stays as loaded.
 */
namespace FenvoNix.RomEditing.Metroid.Models
{
    public class PaletteEntry
    {
        public int PPUAddress { get; private set; }
        public byte[] Bytes { get; private set; }
        public PaletteEntry NextPaletteEntry { get; set; }

        int _address;

        internal void Load(int addr, byte[] bytes)
        {
            _address = addr;
            byte b1 = bytes[addr];
            byte b2 = bytes[addr + 1];
            PPUAddress = (b1 << 8) + b2;
            int byteCount = bytes[addr + 2];
            if (0x40 == (byteCount & 0x40))
            {
                byteCount = 1;
            }
            Bytes = new byte[byteCount];
            addr += 3;
            for (int i = 0; i < byteCount; i++)
            {
                Bytes[i] = bytes[addr];
                addr++;
            }
            if (bytes[addr] != 0x00)
            {
                NextPaletteEntry = new PaletteEntry();
                NextPaletteEntry.Load(addr, bytes);
            }
        }

        internal void Save(byte[] bytes)
        {
            var addr = _address + 3;
            for (int i = 0; i < Bytes.Length; i++)
            {
                bytes[addr] = Bytes[i];
                addr++;
            }
            if (NextPaletteEntry != null)
            {
                NextPaletteEntry.Save(bytes);
            }
        }
    }
}
