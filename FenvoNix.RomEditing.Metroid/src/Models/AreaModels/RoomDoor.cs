/*
 * Wraps a door's two bytes: the high nibble of Data gives its side and the low nibble gives its
 * type.
 */
namespace FenvoNix.RomEditing.Metroid.Models.AreaModels;

public class RoomDoor
{
    public byte Door;
    public byte Data;
    public bool IsLeft
    {
        get
        {
            return 0xb0 == (Data & 0xf0);
        }
    }
    public bool IsRight
    {
        get
        {
            return 0xa0 == (Data & 0xf0);
        }
    }
    public int DoorType
    {
        get
        {
            var basetype = Data % 16;
            return basetype;
        }
        set
        {
            // The value is ORed in without masking, so only 0 to 15 keeps the high nibble
            // unchanged.
            this.Data = (byte)((this.Data & 0xf0) | value);
        }
    }

}
