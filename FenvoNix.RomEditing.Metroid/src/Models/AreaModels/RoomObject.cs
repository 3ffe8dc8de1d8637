/*
 * Holds an object's grid position, object byte and palette byte for a room.
 */
namespace FenvoNix.RomEditing.Metroid.Models.AreaModels;

public class RoomObject
{
    public int Y;
    public int X;
    public byte Obj;
    public byte Pal;
}
