/*
 * Maps one dungeon level's block (0xFC bytes per level, starting at 0x1940F) onto palettes, a
 * DungeonInfo part and 24 four-byte fade palettes, and writes them back in place. Load fixes the
 * block address that Save reuses, so Load must run before Save.
 */
namespace FenvoNix.RomEditing.Zelda.Models
{
    public class DungeonLevelData : BaseLevelData
    {
        private const int baseAddress = 0x1940F;
        private int _myAddress;

        public DungeonInfo DungeonInfo { get; set; } = new DungeonInfo();
        public byte[][] FadePalettes { get; set; } = new byte[24][];

        public DungeonLevelData()
        {
            for (int i = 0; i < 24; i++)
            {
                FadePalettes[i] = new byte[4];
            }
        }

        internal void Load(int num, byte[] bytes)
        {
            // Level 2 gives 0x1940F + 2 * 0xFC = 0x19607, and its fade palettes then start 121
            // bytes in, at 0x19680.
            _myAddress = baseAddress + 0xFC * num;

            LoadPalettes(_myAddress, bytes);
            DungeonInfo.Load(_myAddress + 38, 83, bytes);

            for (int i = 0; i < 24; i++)
            {
                // The 24 palettes of four bytes fill 96 bytes, from offset 121 up to offset 216 of
                // the level's block.
                int offset = _myAddress + 121 + 4 * i;
                for (int j = 0; j < 4; j++)
                {
                    FadePalettes[i][j] = bytes[offset + j];
                }
            }
        }

        internal void Save(int num, byte[] bytes)
        {
            SavePalettes(_myAddress, bytes);
            DungeonInfo.Save(bytes);

            for (int i = 0; i < 24; i++)
            {
                int offset = _myAddress + 121 + 4 * i;
                for (int j = 0; j < 4; j++)
                {
                    bytes[offset + j] = FadePalettes[i][j];
                }
            }
        }
    }
}
