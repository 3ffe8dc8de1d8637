/*
 * Holds a map location, a return direction and four path bytes.
 */
namespace FenvoNix.RomEditing.Zelda.Models
{
    public class MazeInfo
    {
        public byte MapLocation { get; set; }
        public byte ReturnDir { get; set; }

        public byte[] Path { get; set; } = new byte[4];
    }
}
