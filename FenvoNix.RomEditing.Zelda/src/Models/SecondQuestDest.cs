/*
 * One second-quest entry: a location, a cave destination and an inner palette.
 */
namespace FenvoNix.RomEditing.Zelda.Models
{
    public class SecondQuestDest
    {
        public byte Location { get; set; }
        public byte CaveDest { get; set; }
        public byte InnerPalette { get; set; }
    }
}
