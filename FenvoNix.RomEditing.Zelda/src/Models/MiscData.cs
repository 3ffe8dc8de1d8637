/*
 * Gathers single-byte game settings and small tables from fixed ROM offsets into properties and
 * private arrays, then writes them back to the same offsets. Load takes a revision flag that picks
 * one of two address sets for five bytes, and keeps it for Save, so Load must run before Save.
 * Some values exist in more than one place: Load reads one copy and Save writes every copy from
 * it. The getters expose the arrays themselves for editing.
 */
namespace FenvoNix.RomEditing.Zelda.Models
{
    public class MiscData
    {
        /// <summary>
        /// Set by Load and read by Save, so both use the same address set for the stairs and
        /// take-any-road bytes. An instance that was never loaded saves to the non-revision-A
        /// addresses.
        /// </summary>
        private bool _isRevisionA;

        public byte DoorCharge { get; set; }
        public byte HeartsForWhiteSword { get; set; }
        public byte HeartsForMagicSword { get; set; }
        public byte WhichEnemyHasBomb { get; set; }
        public byte GohmaFireballTimer { get; set; }
        public byte CavePaletteRoom { get; set; }
        public byte CoastItemRoom { get; set; }
        public byte CoastItemXCoord { get; set; }
        public byte RecorderStairsX { get; set; }
        public byte SecretRoom { get; set; }
        public byte FakeWallRoom { get; set; }
        public byte FakeWallXCoord { get; set; }
        public byte RaftRoom1 { get; set; }
        public byte RaftRoom1XCoord { get; set; }
        public byte RaftRoom2 { get; set; }
        public byte RaftRoom2XCoord { get; set; }
        public byte CaveEntryXCoord { get; set; }
        public byte DungeonSecretStairsXCoord { get; set; }
        public byte DungeonSecretStairsYCoord { get; set; }
        public byte TakeAnyRoadXCoord1 { get; set; }
        public byte TakeAnyRoadXCoord2 { get; set; }
        public byte TakeAnyRoadXCoord3 { get; set; }
        public byte ItemPassageEntry1XCoord { get; set; }
        public byte ItemPassageEntry2XCoord { get; set; }

        private readonly byte[][] _filePalettes = new byte[3][];
        private readonly byte[] _tunicColors = new byte[3];
        private readonly byte[] _recorderDests = new byte[8];
        private readonly byte[] _hintCosts = new byte[6];

        private readonly MazeInfo _lostWoods = new MazeInfo();
        private readonly MazeInfo _lostHills = new MazeInfo();
        private readonly byte[] _armosSpots = new byte[7];
        private readonly byte[] _armosXCoords = new byte[7];
        private readonly byte[] _recorderSecrets = new byte[11];
        private readonly byte[] _ladderRooms = new byte[6];
        private readonly byte[] _spawnPoints = new byte[36];

        /// <summary>
        /// These getters return the private arrays themselves, so callers edit values in place and
        /// Save writes those edits. The outer arrays are never replaced, but Load allocates new
        /// file-palette rows, so a row held from an earlier Load stops being the one that Save
        /// writes.
        /// </summary>
        public byte[][] GetFilePalettes()
        {
            return _filePalettes;
        }

        public byte[] GetHintCosts()
        {
            return _hintCosts;
        }

        public byte[] GetTunicColors()
        {
            return _tunicColors;
        }

        public byte[] GetRecorderDests()
        {
            return _recorderDests;
        }

        public MazeInfo GetLostWoodsInfo()
        {
            return _lostWoods;
        }

        public MazeInfo GetLostHillsInfo()
        {
            return _lostHills;
        }

        public byte[] GetArmosSpots()
        {
            return _armosSpots;
        }

        public byte[] GetArmosCoord()
        {
            return _armosXCoords;
        }

        public byte[] GetRecorderSecretRooms()
        {
            return _recorderSecrets;
        }

        public byte[] GetStepLadderRooms()
        {
            return _ladderRooms;
        }

        public byte[] GetSpawnPoints()
        {
            return _spawnPoints;
        }

        internal void Load(byte[] bytes, bool isRevisionA)
        {
            _isRevisionA = isRevisionA;

            DoorCharge = bytes[0x48A0];
            // The heart count is kept in the high nibble, minus one: 0x40 gives 64 / 16 + 1 = 5
            // hearts. The low nibble is dropped here, and Save writes it back as zero.
            HeartsForWhiteSword = (byte)((bytes[0x490D] / 16) + 1);
            HeartsForMagicSword = (byte)((bytes[0x4916] / 16) + 1);
            WhichEnemyHasBomb = bytes[0x74FC];
            GohmaFireballTimer = bytes[0x123C6];
            CavePaletteRoom = bytes[0x1717C];
            CoastItemRoom = bytes[0x178AA];
            CoastItemXCoord = bytes[0x1789E];
            RecorderStairsX = bytes[0x1FF3A];
            SecretRoom = bytes[0x1EA9C];
            FakeWallRoom = bytes[0x1EEAA];
            FakeWallXCoord = bytes[0x1EEB6];
            RaftRoom1 = bytes[0x14954];
            RaftRoom1XCoord = bytes[0x10F98];
            RaftRoom2 = bytes[0x14958];
            RaftRoom2XCoord = bytes[0x10F90];
            CaveEntryXCoord = bytes[0x6613];

            // Revision A moves these five bytes up by 10 (0x14C71 becomes 0x14C7B and 0x14F45
            // becomes 0x14F4F). Every other field is at the same address in both.
            if (_isRevisionA)
            {
                DungeonSecretStairsXCoord = bytes[0x14C7B];
                DungeonSecretStairsYCoord = bytes[0x14C7F];
                TakeAnyRoadXCoord1 = bytes[0x14F4F];
                TakeAnyRoadXCoord2 = bytes[0x14F54];
                TakeAnyRoadXCoord3 = bytes[0x14F59];
            }
            else
            {
                DungeonSecretStairsXCoord = bytes[0x14C71];
                DungeonSecretStairsYCoord = bytes[0x14C75];
                TakeAnyRoadXCoord1 = bytes[0x14F45];
                TakeAnyRoadXCoord2 = bytes[0x14F4A];
                TakeAnyRoadXCoord3 = bytes[0x14F4F];
            }
            ItemPassageEntry1XCoord = bytes[0x171A7];
            ItemPassageEntry2XCoord = bytes[0x171A8];

            // Three rows of three bytes with a stride of four, so the bytes at 0x19CFF, 0x19D03
            // and 0x19D07 are skipped. Each Load allocates new row arrays.
            for (int i = 0; i < 3; i++)
            {
                _filePalettes[i] = new byte[3];
                _filePalettes[i][0] = bytes[0x19CFC + (4 * i)];
                _filePalettes[i][1] = bytes[0x19CFD + (4 * i)];
                _filePalettes[i][2] = bytes[0x19CFE + (4 * i)];
            }

            _tunicColors[0] = bytes[0x6BA5];
            _tunicColors[1] = bytes[0x6BA6];
            _tunicColors[2] = bytes[0x6BA7];

            for (int j = 0; j < 8; j++)
            {
                _recorderDests[j] = bytes[0x6020 + j];
            }

            _lostWoods.Path[0] = bytes[0x6DA7];
            _lostWoods.Path[1] = bytes[0x6DA8];
            _lostWoods.Path[2] = bytes[0x6DA9];
            _lostWoods.Path[3] = bytes[0x6DAA];
            _lostHills.Path[0] = bytes[0x6DAB];
            _lostHills.Path[1] = bytes[0x6DAC];
            _lostHills.Path[2] = bytes[0x6DAD];
            _lostHills.Path[3] = bytes[0x6DAE];
            _lostWoods.MapLocation = bytes[0x6DB7];
            _lostWoods.ReturnDir = bytes[0x6DD0];
            _lostHills.MapLocation = bytes[0x6DD9];
            _lostHills.ReturnDir = bytes[0x6DE2];

            // Two seven-byte tables lie back to back, and entry s pairs a spot at 0x10CC2 + s with
            // its X coordinate at 0x10CC9 + s.
            for (int s = 0; s < 7; s++)
            {
                _armosSpots[s] = bytes[0x10CC2 + s];
                _armosXCoords[s] = bytes[0x10CC9 + s];
            }

            for (int s = 0; s < 6; s++)
            {
                _ladderRooms[s] = bytes[0x1F21D + s];
            }

            for (int s = 0; s < 11; s++)
            {
                _recorderSecrets[s] = bytes[0x1EF76 + s];
            }

            // The spawn table covers 36 bytes, from 0x1465E through 0x14681.
            for (int s = 0; s < 36; s++)
            {
                _spawnPoints[s] = bytes[0x1465E + s];
            }
        }

        internal void Save(byte[] bytes)
        {
            bytes[0x48A0] = DoorCharge;
            // This is the inverse of Load: 5 hearts gives 16 * (5 - 1) = 64, which is 0x40.
            bytes[0x490D] = (byte)(16 * (HeartsForWhiteSword - 1));
            bytes[0x4916] = (byte)(16 * (HeartsForMagicSword - 1));
            // The enemy choice is read from 0x74FC only but written to four places, so all four
            // copies match after a Save.
            bytes[0x74FC] = WhichEnemyHasBomb;
            bytes[0x7504] = WhichEnemyHasBomb;
            bytes[0x11994] = WhichEnemyHasBomb;
            bytes[0x130D6] = WhichEnemyHasBomb;
            bytes[0x123C6] = GohmaFireballTimer;
            bytes[0x1717C] = CavePaletteRoom;
            bytes[0x1789E] = CoastItemXCoord; 
            bytes[0x178AA] = CoastItemRoom; 
            bytes[0x1FF3A] = RecorderStairsX;
            bytes[0x1EA9C] = SecretRoom;
            bytes[0x1EEAA] = FakeWallRoom;
            bytes[0x1EEB6] = FakeWallXCoord;
            bytes[0x14954] = RaftRoom1;
            bytes[0x10F98] = RaftRoom1XCoord;
            bytes[0x14958] = RaftRoom2;
            bytes[0x10F90] = RaftRoom2XCoord;
            // RaftRoom2 also goes to 0x10F94, a second place that Load never reads.
            bytes[0x10F94] = RaftRoom2;
            bytes[0x6613] = CaveEntryXCoord;

            if (_isRevisionA)
            {
                bytes[0x14C7B] = DungeonSecretStairsXCoord;
                bytes[0x14C7F] = DungeonSecretStairsYCoord;
                bytes[0x14F4F] = TakeAnyRoadXCoord1;
                bytes[0x14F54] = TakeAnyRoadXCoord2;
                bytes[0x14F59] = TakeAnyRoadXCoord3;
            }
            else
            {
                bytes[0x14C71] = DungeonSecretStairsXCoord;
                bytes[0x14C75] = DungeonSecretStairsYCoord;
                bytes[0x14F45] = TakeAnyRoadXCoord1;
                bytes[0x14F4A] = TakeAnyRoadXCoord2;
                bytes[0x14F4F] = TakeAnyRoadXCoord3;
            }

            bytes[0x171A7] = ItemPassageEntry1XCoord;
            bytes[0x171A8] = ItemPassageEntry2XCoord;

            // The file-palette rows exist only after Load, so calling Save first throws a
            // NullReferenceException here.
            for (int i = 0; i < 3; i++)
            {
                bytes[0x19CFC + (4 * i)] = _filePalettes[i][0];
                bytes[0x19CFD + (4 * i)] = _filePalettes[i][1];
                bytes[0x19CFE + (4 * i)] = _filePalettes[i][2];
            }

            bytes[0x6BA5] = _tunicColors[0];
            bytes[0x6BA6] = _tunicColors[1];
            bytes[0x6BA7] = _tunicColors[2];
            // Tunic colors are read from 0x6BA5 only, and Save also writes them to a second copy
            // at 0xA297 to keep both in step.
            bytes[0xA297] = _tunicColors[0];
            bytes[0xA298] = _tunicColors[1];
            bytes[0xA299] = _tunicColors[2];

            for (int j = 0; j < 8; j++)
            {
                bytes[0x6020 + j] = _recorderDests[j];
            }

            // Woods path bytes go to 0x6DA7 through 0x6DAA and hills path bytes to 0x6DAB through
            // 0x6DAE, then each maze's location and return-direction bytes follow, matching Load
            // exactly.
            bytes[0x6DA7] = _lostWoods.Path[0];
            bytes[0x6DA8] = _lostWoods.Path[1];
            bytes[0x6DA9] = _lostWoods.Path[2];
            bytes[0x6DAA] = _lostWoods.Path[3];
            bytes[0x6DAB] = _lostHills.Path[0];
            bytes[0x6DAC] = _lostHills.Path[1];
            bytes[0x6DAD] = _lostHills.Path[2];
            bytes[0x6DAE] = _lostHills.Path[3];
            bytes[0x6DB7] = _lostWoods.MapLocation;
            bytes[0x6DD0] = _lostWoods.ReturnDir;
            bytes[0x6DD9] = _lostHills.MapLocation;
            bytes[0x6DE2] = _lostHills.ReturnDir;

            for (int s = 0; s < 7; s++)
            {
                bytes[0x10CC2 + s] = _armosSpots[s];
                bytes[0x10CC9 + s] = _armosXCoords[s];
            }

            for (int s = 0; s < 6; s++)
            {
                bytes[0x1F21D + s] = _ladderRooms[s];
            }

            for (int s = 0; s < 11; s++)
            {
                bytes[0x1EF76 + s] = _recorderSecrets[s];
            }

            for (int s = 0; s < 36; s++)
            {
                bytes[0x1465E + s] = _spawnPoints[s];
            }
        }
    }
}
