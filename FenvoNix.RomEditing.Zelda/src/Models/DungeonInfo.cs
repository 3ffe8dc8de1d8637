/*
 * Reads and writes one variable-length level record: fixed fields fill the first 38 bytes, and a
 * mini map fills the rest of the given size. Load remembers the address so Save can write back to
 * the same place without being told it again. Load must therefore run before Save.
 */
namespace FenvoNix.RomEditing.Zelda.Models
{
    public class DungeonInfo
    {
        private int _myAddress;

        public byte[] ItemTiles { get; set; } = new byte[4];
        public byte MainMapShift { get; set; }
        public byte MiniMapShift { get; set; }
        public byte EntranceRoom { get; set; }
        public byte TriforceRoom { get; set; }
        public byte LevelNum { get; set; }
        public byte[] StairwayList { get; set; } = new byte[10];
        public byte BossRoom { get; set; }
        public byte[] MainMapData { get; set; } = new byte[16];
        public byte[] MiniMapData { get; set; }

        /// <summary>
        /// Layout: item tiles at 0-3, four single bytes at 4-7, LevelNum at 10, stairways at 11-20,
        /// boss room at 21 and main map at 22-37. Bytes 8 and 9 are neither read nor written, so
        /// Save leaves whatever the target already holds there.
        /// </summary>
        internal void Load(int address, int size, byte[] bytes)
        {
            _myAddress = address;

            for (var i = 0; i < 4; i++)
            {
                ItemTiles[i] = bytes[address + i];
            }

            MainMapShift = bytes[address + 4];
            MiniMapShift = bytes[address + 5];
            EntranceRoom = bytes[address + 6];
            TriforceRoom = bytes[address + 7];
            LevelNum = bytes[address + 10];

            for (var i = 0; i < 10; i++)
            {
                StairwayList[i] = bytes[address + i + 11];
            }

            BossRoom = bytes[address + 21];

            for (var i = 0; i < 16; i++)
            {
                MainMapData[i] = bytes[address + i + 22];
            }

            // The size must be at least 38; for example, size 57 gives a 19-byte mini map from
            // address + 38 to address + 56.
            MiniMapData = new byte[size - 38];

            for (var i = 0; i < MiniMapData.Length; i++)
            {
                MiniMapData[i] = bytes[address + i + 38];
            }
        }

        internal void Save(byte[] bytes)
        {
            for (var i = 0; i < 4; i++)
            {
                bytes[_myAddress + i] = ItemTiles[i];
            }

            bytes[_myAddress + 4] = MainMapShift;
            bytes[_myAddress + 5] = MiniMapShift;
            bytes[_myAddress + 6] = EntranceRoom;
            bytes[_myAddress + 7] = TriforceRoom;
            bytes[_myAddress + 10] = LevelNum;

            for (var i = 0; i < 10; i++)
            {
                bytes[_myAddress + i + 11] = StairwayList[i];
            }

            bytes[_myAddress + 21] = BossRoom;

            for (var i = 0; i < 16; i++)
            {
                bytes[_myAddress + i + 22] = MainMapData[i];
            }

            for (var i = 0; i < MiniMapData.Length; i++)
            {
                bytes[_myAddress + i + 38] = MiniMapData[i];
            }
        }
    }
}
