/*
 * An enemy entry. IsHarder and IsBoss require a high nibble of exactly 0x8 or 0x4, so 0xC0 sets
 * neither. X and Y must stay in 0–15 to pack into one byte.
 */
using System;

namespace FenvoNix.RomEditing.Metroid.Models
{
    public class RoomEnemy
    {
        public byte BaseType { get { return (byte)(Type & 0x0F); } }
        public bool IsHarder { get { return 0x80 == (Type & 0xF0); } }
        public bool IsBoss { get { return 0x40 == (Type & 0xF0); } }
        public byte Num;
        public byte Type;
        public byte Y;
        public byte X;
    }
}
