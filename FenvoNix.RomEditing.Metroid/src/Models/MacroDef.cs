/*
 * Four tile bytes that GameArea reads and writes in the order UL, UR, LL, LR.
 */
namespace FenvoNix.RomEditing.Metroid.Models
{
    public class MacroDef
    {
        public byte TileLR { get; set; }
        public byte TileLL { get; set; }
        public byte TileUR { get; set; }
        public byte TileUL { get; set; }
    }
}
