/*
 * One cave's three item codes and three prices, which the editor reads and writes at fixed
 * offsets.
 */
namespace FenvoNix.RomEditing.Zelda.Models
{
    public class CaveItemTable
    {
        public byte Item1 { get; set; }
        public byte Item2 { get; set; }
        public byte Item3 { get; set; }
        public byte Price1 { get; set; }
        public byte Price2 { get; set; }
        public byte Price3 { get; set; }
    }
}
