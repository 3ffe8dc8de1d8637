using System;

namespace FenvoNix.RomEditing.Metroid.Models.AreaModels;

/// <summary>
/// An enemy record of three bytes: number, type, then a packed Y/X position.
/// </summary>
public class RoomEnemy
{
    public byte Num;
    public byte Type;
    public byte Y;
    public byte X;
    public byte BaseType
    {
        get
        {
            return (byte)(this.Type & 0xf);
        }
    }
    /// <summary>
    /// If true, the enemy will be the 'hard' version of the enemy. Not all can have hard version.
    /// </summary>
    public bool IsHarder
    {
        get
        {
            // This tests the whole high nibble, so 0x80 combined with any other high bit counts as
            // neither hard nor boss.
            return 0x80 == (this.Type & 0xf0);
        }
    }
    /// <summary>
    /// If set, the enemy will be the boss version of the enemy. Not all enemies have boss versions.
    /// </summary>
    public bool IsBoss
    {
        get
        {
            return 0x40 == (this.Type & 0xf0);
        }
    }
}
