/*
 * A door entry's two bytes; the high nibble of Data gives the side, 0xB for left and 0xA for
 * right.
 */
namespace FenvoNix.RomEditing.Metroid.Models
{
    public class RoomDoor
    {
        public bool IsLeft { get { return 0xB0 == (Data & 0xF0); } }
        public bool IsRight { get { return 0xA0 == (Data & 0xF0); } }
        public byte Door;
        public byte Data;
    }
}
