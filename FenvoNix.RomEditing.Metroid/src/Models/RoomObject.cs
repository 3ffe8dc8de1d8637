/*
 * A room object's position, object and palette bytes; keep X and Y in 0–15 because they are packed
 * into one byte on save.
 */
using FenvoNix.RomEditing.Models;

namespace FenvoNix.RomEditing.Metroid.Models
{
    public class RoomObject
    {
        public int Y;
        public int X;
        public byte Obj;
        public byte Pal;
    }
}
