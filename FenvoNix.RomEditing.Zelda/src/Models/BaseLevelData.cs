/*
 * Gives level classes eight four-byte palettes, four background then four sprite, and copies them
 * between those arrays and one 32-byte run of a ROM image. LoadPalettes and SavePalettes share one
 * layout, so calling both with the same address writes edits back where they were read.
 */
namespace FenvoNix.RomEditing.Zelda.Models
{
    public abstract class BaseLevelData
    {
        public byte[] BgrPalette0 { get; set; }
        public byte[] BgrPalette1 { get; set; }
        public byte[] BgrPalette2 { get; set; }
        public byte[] BgrPalette3 { get; set; }

        public byte[] SprPalette0 { get; set; }
        public byte[] SprPalette1 { get; set; }
        public byte[] SprPalette2 { get; set; }
        public byte[] SprPalette3 { get; set; }

        /// <summary>
        /// Every palette starts as four zero bytes, so the properties can be read before any load.
        /// </summary>
        protected BaseLevelData()
        {
            BgrPalette0 = new byte[4];
            BgrPalette1 = new byte[4];
            BgrPalette2 = new byte[4];
            BgrPalette3 = new byte[4];
            SprPalette0 = new byte[4];
            SprPalette1 = new byte[4];
            SprPalette2 = new byte[4];
            SprPalette3 = new byte[4];
        }

        /// <summary>
        /// Reads bytes address through address + 31, where palette n of the eight starts at address
        /// + 4n; for example, SprPalette1[2] comes from address + 22. The image must hold those 32
        /// bytes, and any replacement palette array must have at least four entries.
        /// </summary>
        protected void LoadPalettes(int address, byte[] bytes)
        {
            for (var i = 0; i < 4; i++)
            {
                BgrPalette0[i] = bytes[address + i];
                BgrPalette1[i] = bytes[address + 4 + i];
                BgrPalette2[i] = bytes[address + 8 + i];
                BgrPalette3[i] = bytes[address + 12 + i];
                SprPalette0[i] = bytes[address + 16 + i];
                SprPalette1[i] = bytes[address + 20 + i];
                SprPalette2[i] = bytes[address + 24 + i];
                SprPalette3[i] = bytes[address + 28 + i];
            }
        }

        protected void SavePalettes(int address, byte[] bytes)
        {
            for (var i = 0; i < 4; i++)
            {
                bytes[address + i] = BgrPalette0[i];
                bytes[address + 4 + i] = BgrPalette1[i];
                bytes[address + 8 + i] = BgrPalette2[i];
                bytes[address + 12 + i] = BgrPalette3[i];
                bytes[address + 16 + i] = SprPalette0[i];
                bytes[address + 20 + i] = SprPalette1[i];
                bytes[address + 24 + i] = SprPalette2[i];
                bytes[address + 28 + i] = SprPalette3[i];
            }
        }
    }
}
