/*
 * Unpacks a little-endian 16-bit record into Item (top 6 bits), X (next 5 bits) and Y (low 5
 * bits), and packs it back at the load address. Example: bytes 0x45, 0x0C give 0x0C45, so Item is
 * 3, X is 2 and Y is 5. Values above 63, 31 and 31 spill into other fields on save.
 */
namespace FenvoNix.RomEditing.Metroid.Models
{
    public class PasswordItem
    {
        public byte Item { get; set; }
        public byte X { get; set; }
        public byte Y { get; set; }

        int _address;

        public void Load(int address, byte[] bytes)
        {
            _address = address;
            byte b1 = bytes[address];
            byte b2 = bytes[address + 1];
            int combo = (b2 << 8) + b1;
            Item = (byte)((combo & 0xFC00) >> 10);
            X = (byte)((combo & 0x3E0) >> 5);
            Y = (byte)(combo & 0x1F);
        }

        public void Save(byte[] bytes)
        {
            int combo = (Item << 10) + (X << 5) + Y;
            bytes[_address] = (byte)(combo & 0xFF);
            bytes[_address + 1] = (byte)(combo >> 8);
        }
    }
}
