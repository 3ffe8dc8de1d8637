/*
 * Holds the four tile bytes of one macro, one per corner.
 */
namespace FenvoNix.RomEditing.Metroid.Models.AreaModels;

public class MacroDef
{
    public byte TileLR { get; set; }
    public byte TileLL { get; set; }
    public byte TileUR { get; set; }
    public byte TileUL { get; set; }
}
