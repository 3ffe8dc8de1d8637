/*
 * Reads and writes the overworld's level settings: palettes at 0x19313 through the base-class
 * helpers, then Link's start row and room, four stair positions, four shortcut bytes and twelve
 * recorder reveal colors at 0x1FEF8. Load creates the three arrays, so Save needs a prior Load or
 * it throws on a null array.
 */
namespace FenvoNix.RomEditing.Zelda.Models
{
    public class OverworldLevelData : BaseLevelData
    {
        private const int baseAddress = 0x19313;
        public byte LinkStartPosY { get; set; }
        public byte[] StairsPos { get; set; }
        public byte LinkStartRoom { get; set; }
        public byte[] Shortcuts { get; set; }
        public byte[] RecorderRevealColors { get; set; }

        public void Load(byte[] bytes)
        {
            LoadPalettes(baseAddress, bytes);

            // Fields sit at fixed offsets after the palette block; for example, 0x19338 is
            // baseAddress + 0x25.
            LinkStartPosY = bytes[0x19338];
            StairsPos = new byte[4];
            StairsPos[0] = bytes[0x19339];
            StairsPos[1] = bytes[0x1933A];
            StairsPos[2] = bytes[0x1933B];
            StairsPos[3] = bytes[0x1933C];
            LinkStartRoom = bytes[0x1933F];
            Shortcuts = new byte[4];
            Shortcuts[0] = bytes[0x19344];
            Shortcuts[1] = bytes[0x19345];
            Shortcuts[2] = bytes[0x19346];
            Shortcuts[3] = bytes[0x19347];

            RecorderRevealColors = new byte[12];
            for (int i = 0; i < 12; i++)
            {
                RecorderRevealColors[i] = bytes[0x1FEF8 + i];
            }
        }

        public void Save(byte[] bytes)
        {
            SavePalettes(baseAddress, bytes);

            bytes[0x19338] = LinkStartPosY;
            bytes[0x19339] = StairsPos[0];
            bytes[0x1933A] = StairsPos[1];
            bytes[0x1933B] = StairsPos[2];
            bytes[0x1933C] = StairsPos[3];
            bytes[0x1933F] = LinkStartRoom;
            bytes[0x19344] = Shortcuts[0];
            bytes[0x19345] = Shortcuts[1];
            bytes[0x19346] = Shortcuts[2];
            bytes[0x19347] = Shortcuts[3];
            // Save also copies the fourth background palette to 0x1FEF3 through 0x1FEF6, just
            // before the reveal colors. Load never reads this copy, so every Save refreshes it
            // from BgrPalette3.
            bytes[0x1FEF3] = BgrPalette3[0];
            bytes[0x1FEF4] = BgrPalette3[1];
            bytes[0x1FEF5] = BgrPalette3[2];
            bytes[0x1FEF6] = BgrPalette3[3];
            for (int i = 0; i < 12; i++)
            { 
                bytes[0x1FEF8 + i] = RecorderRevealColors[i];
            }
        }
    }
}
