/*
 * Loads a whole ROM image into editable model objects, then writes them over a fresh copy of a
 * source ROM to produce a patched file. LoadFromRom walks the image region by region and creates
 * every model and array. The Get methods return those same live objects, so callers edit them in
 * place. PatchRom rereads the source file, writes each region back at the offsets it was read
 * from, applies custom patches last and saves the result. LoadFromRom must run before PatchRom,
 * because PatchRom dereferences every object it created.
 */
using System;
using System.Collections.Generic;
using System.IO;
using FenvoNix.RomEditing.Models;
using FenvoNix.RomEditing.Zelda.Models;

namespace FenvoNix.RomEditing.Zelda
{
    public class ZeldaEditor : IRomEditor
    {
        public static class Directions
        {
            /// <summary>
            /// The values 1, 2, 4 and 8 are single bits, so several directions can be ORed into one
            /// byte.
            /// </summary>
            public static byte East = 1;
            public static byte West = 2;
            public static byte South = 4;
            public static byte North = 8;
        }

        private readonly TileSet[] _tileSets = new TileSet[3];
        /// <summary>
        /// Column data shared by the screens: 964 bytes from 89064 to 90027.
        /// </summary>
        private readonly byte[] _columnPool = new byte[964];

        /// <summary>
        /// 124 screens of 16 column indices read from 87080; 124 × 16 = 1984 bytes, so they end
        /// exactly at 89064, where the column pool starts.
        /// </summary>
        private readonly OverworldScreen[] _overworldScreens = new OverworldScreen[124];
        private readonly OverworldRoom[,] _overworldRooms = new OverworldRoom[8, 16];
        private readonly CaveItemTable[] _caveItemTables = new CaveItemTable[20];
        private readonly OverworldLevelData _overworldData = new OverworldLevelData();

        private readonly SecondQuestDest[] _secondQuestDests = new SecondQuestDest[7];

        private readonly DungeonScreen[] _dungeonScreens = new DungeonScreen[42];
        private readonly OverworldScreen[] _dungeonPassages = new OverworldScreen[2];
        /// <summary>
        /// Four blocks of 8 × 16 rooms; each cell holds a DungeonRoom or a DungeonBasement, chosen
        /// by its screen number at load time.
        /// </summary>
        private readonly BaseDungeonRoom[][,] _dungeonRooms = new BaseDungeonRoom[4][,];
        private readonly DungeonLevelData[] _dungeonData = new DungeonLevelData[9];
        private readonly DungeonInfo[] _secondQuestDungeonInfo = new DungeonInfo[9];
        private readonly WeaponDamages _weaponDamages = new WeaponDamages();

        private readonly EnemyData _enemyData = new EnemyData();
        private readonly MiscData _miscData = new MiscData();
        private readonly byte[][] _miscPalettes = new byte[4][];
        /// <summary>
        /// Held as ints but cast to byte when saved, so a value above 255 keeps only its low byte.
        /// </summary>
        private readonly int[][] _ganonPalettes = new int[2][];
        private readonly byte[,][] _dungeonDoorTileMappings = new byte[4, 3][];
        private readonly byte[] _overworldTileCodes = new byte[0x40];

        /// <summary>
        /// Keyed by ROM offset, so a patch added at an offset already used replaces the earlier
        /// data.
        /// </summary>
        private readonly Dictionary<int, byte[]> _customPatches = new Dictionary<int, byte[]>();

        private bool _isRevisionA;

        /// <summary>
        /// The first 0x10 bytes of the image, copied in on load and written back first on patch.
        /// </summary>
        public byte[] HeaderBytes { get; set; } = new byte[0x10];

        #region IRomEditor implementation

        public void LoadFromRom(string filename)
        {
            var bytes = File.ReadAllBytes(filename);

            // A single byte at a fixed offset decides this flag, which is later passed to
            // MiscData.Load.
            _isRevisionA = bytes[0x172BF] == 0x0A;

            Buffer.BlockCopy(bytes, 0x00, HeaderBytes, 0, 0x10);

            // Columns
            for (var i = 0; i < 964; i++)
            {
                _columnPool[i] = bytes[89064 + i];
            }

            for (var i = 0; i < 124; i++)
            {
                var os = new OverworldScreen();
                _overworldScreens[i] = os;

                var addr = 87080 + 16 * i;
                for (var x = 0; x < 16; x++)
                {
                    var colIndex = bytes[addr + x];
                    os.SetColumnAt(x, colIndex);
                }
            }

            // Rooms
            for (var y = 0; y < 8; y++)
            {
                // Room offsets run from 0 to 127 in row-major order (y × 16 + x), and
                // OverworldRoom.Load receives that index, not an absolute address.
                var offset = y * 16;
                for (var x = 0; x < 16; x++)
                {
                    var or = new OverworldRoom();
                    or.Load(offset, bytes);
                    _overworldRooms[y, x] = or;

                    // advanc to next room
                    offset++;
                }
            }

            // Cave Item Tables
            for (var i = 0; i < 20; i++)
            {
                // Item codes take 60 bytes, three per table, and the prices follow in the next 60;
                // for example, table 2 has items at 99862-99864 and prices at 99922-99924.
                var inc = i * 3;
                var cit = new CaveItemTable
                {
                    Item1 = bytes[99856 + inc],
                    Item2 = bytes[99856 + inc + 1],
                    Item3 = bytes[99856 + inc + 2],
                    Price1 = bytes[99856 + inc + 60],
                    Price2 = bytes[99856 + inc + 61],
                    Price3 = bytes[99856 + inc + 62]
                };
                _caveItemTables[i] = cit;
            }

            _overworldData.Load(bytes);

            // Second Quest
            for (int i = 0; i < 7; i++)
            {
                // The second byte packs the cave destination in its top six bits and the palette
                // in its low two; for example, 0x1B gives CaveDest 6 and palette 3.
                var sqd = new SecondQuestDest
                {
                    Location = bytes[98655 + i],
                    CaveDest = (byte)(bytes[98663 + i] >> 2),
                    InnerPalette = (byte)(bytes[98663 + i] & 0x03)
                };
                _secondQuestDests[i] = sqd;
            }

            // Dungeon Screens
            for (var i = 0; i < 42; i++)
            {
                var ds = new DungeonScreen();
                _dungeonScreens[i] = ds;

                // 42 screens of 12 columns from 90350, 504 bytes in all.
                var addr = 90350 + 12 * i;
                for (var x = 0; x < 12; x++)
                {
                    var colIndex = bytes[addr + x];
                    ds.SetColumnAt(x, colIndex);
                }
            }

            // Dungeon Passages (passages are special screens; uses same structure as overworld screens)
            for (var i = 0; i < 2; i++)
            {
                var os = new OverworldScreen();
                _dungeonPassages[i] = os;

                // The two passages take 32 bytes from 91076 and end at 91108, where the door tile
                // mappings start.
                var addr = 91076 + 16 * i;

                for (var x = 0; x < 16; x++)
                {
                    var colIndex = bytes[addr + x];
                    os.SetColumnAt(x, colIndex);
                }
            }

            // Dungeon Rooms

            for (var x = 0; x < 4; x++)
            {
                _dungeonRooms[x] = new BaseDungeonRoom[8, 16];
                // Each block spans six 128-byte tables, hence the stride of 768. Within a block
                // the room offset is y × 16 + j, and that one offset indexes all six tables.
                var offset = x * 768;

                for (var y = 0; y < 8; y++)
                {
                    for (int j = 0; j < 16; j++)
                    {
                        // Reads the screen-number bits that the base class decodes: 0x3E and 0x3F
                        // mark a basement, and any lower value an ordinary room. This choice fixes
                        // which layout Save writes later.
                        var screenNum = bytes[100496 + offset] & 0x3F;
                        if (screenNum < 0x3E)
                        {
                            var dr = new DungeonRoom();
                            dr.Load(offset, bytes);
                            _dungeonRooms[x][y, j] = dr;
                        }
                        else
                        {
                            var db = new DungeonBasement();
                            db.Load(offset, bytes);
                            _dungeonRooms[x][y, j] = db;
                        }

                        offset++;
                    }
                }
            }

            // Dungeon Data (headers/maps/etc.)
            for (var i = 0; i < 9; i++)
            {
                _dungeonData[i] = new DungeonLevelData();
                _dungeonData[i].Load(i, bytes);
            }
            for (var i = 0; i < 9; i++)
            {
                _secondQuestDungeonInfo[i] = new DungeonInfo();
            }
            // Each record starts 39 bytes after its base, and each base plus the record's size
            // gives the next base (98648 + 57 = 98705), so the nine records lie back to back.
            _secondQuestDungeonInfo[0].Load(98648 + 39, 57, bytes);
            _secondQuestDungeonInfo[1].Load(98705 + 39, 55, bytes);
            _secondQuestDungeonInfo[2].Load(98760 + 39, 61, bytes);
            _secondQuestDungeonInfo[3].Load(98821 + 39, 57, bytes);
            _secondQuestDungeonInfo[4].Load(98878 + 39, 67, bytes);
            _secondQuestDungeonInfo[5].Load(98945 + 39, 64, bytes);
            _secondQuestDungeonInfo[6].Load(99009 + 39, 63, bytes);
            _secondQuestDungeonInfo[7].Load(99072 + 39, 67, bytes);
            _secondQuestDungeonInfo[8].Load(99139 + 39, 74, bytes);

            _enemyData.Load(bytes);
            _weaponDamages.Load(bytes);
            _miscData.Load(bytes, _isRevisionA);

            for (var i = 0; i < 4; i++)
            {
                _miscPalettes[i] = new byte[4];
                for (var j = 0; j < 4; j++)
                {
                    // Each misc palette is four bytes, but palettes start 8 bytes apart, so bytes
                    // 4-7 of each step are left untouched.
                    _miscPalettes[i][j] = bytes[107153 + 8 * i + j];
                }
            }

            // Ganon's two palettes, three colours each, follow the misc palettes with the same
            // 8-byte stride.
            for (var i = 0; i < 2; i++)
            {
                _ganonPalettes[i] = new int[3];
                for (var j = 0; j < 3; j++)
                {
                    _ganonPalettes[i][j] = bytes[107185 + 8 * i + j];
                }
            }

            // Door tile mappings: 4 directions by 3 door kinds, each a 3 x 3 block of tile codes,
            // stored after the dungeon passages.
            for (var d = 0; d < 4; d++)
            {
                for (var k = 0; k < 3; k++)
                {
                    _dungeonDoorTileMappings[d, k] = new byte[9];
                    // Mapping (d, k) starts at 91108 + 27d + 9k; for example, d 1 and k 2 read
                    // bytes 91153 to 91161.
                    Buffer.BlockCopy(bytes, 91108 + 27 * d + 9 * k, _dungeonDoorTileMappings[d, k], 0, 9);
                }
            }

            // Overworld tile codes sit between the column pool and the dungeon screens.
            Buffer.BlockCopy(bytes, 90028, _overworldTileCodes, 0, 0x40);

            // The tile sets are loaded last, and PatchRom saves them after every other region but
            // before the custom patches.
            _tileSets[0] = new TileSet(19908, 272);
            _tileSets[0].Load(bytes);

            _tileSets[1] = new TileSet(32911, 238);
            _tileSets[1].Load(bytes);

            _tileSets[2] = new TileSet(49451, 684);
            _tileSets[2].Load(bytes);
        }

        /// <summary>
        /// These getters return the stored arrays and objects themselves, not copies, so changes
        /// made through them are exactly what PatchRom writes.
        /// </summary>
        public TileSet[] GetTileSets()
        {
            return _tileSets;
        }

        public bool IsRevisionA()
        {
            return _isRevisionA;
        }

        public byte[] GetColumnPool()
        {
            return _columnPool;
        }

        public OverworldScreen[] GetOverworldScreens()
        {
            return _overworldScreens;
        }

        public OverworldRoom[,] GetOverworldRooms()
        {
            return _overworldRooms;
        }

        public OverworldLevelData GetOverworldData()
        {
            return _overworldData;
        }

        public SecondQuestDest[] GetSecondQuestDests()
        {
            return _secondQuestDests;
        }

        public DungeonScreen[] GetDungeonScreens()
        {
            return _dungeonScreens;
        }

        public OverworldScreen[] GetDungeonPassages()
        {
            return _dungeonPassages;
        }

        public BaseDungeonRoom[][,] GetDungeonRooms()
        {
            return _dungeonRooms;
        }

        public DungeonLevelData[] GetDungeonData()
        {
            return _dungeonData;
        }

        public DungeonInfo[] GetSecondQuestDungeonInfo()
        {
            return _secondQuestDungeonInfo;
        }

        public CaveItemTable[] GetCaveItemTables()
        {
            return _caveItemTables;
        }

        public WeaponDamages GetWeaponDamages()
        {
            return _weaponDamages;
        }

        public EnemyData GetEnemyData()
        {
            return _enemyData;
        }

        public MiscData GetMiscData()
        {
            return _miscData;
        }

        public byte[][] GetMiscPalettes()
        {
            return _miscPalettes;
        }

        public int[][] GetGanonPalettes()
        {
            return _ganonPalettes;
        }

        public byte[,][] GetDungeonDoorTileMappings()
        {
            return _dungeonDoorTileMappings;
        }

        public byte[] GetOverworldTileCodes()
        {
            return _overworldTileCodes;
        }

        /// <summary>
        /// With params, callers can pass bytes inline. The array is stored as given, so changing it
        /// later changes the patch. offset plus the data length must fit inside the ROM, or
        /// PatchRom throws.
        /// </summary>
        public void AddCustomPatch(int offset, params byte[] data)
        {
            _customPatches[offset] = data;
        }

        /// <summary>
        /// Builds the output from the bytes of fromFilename, so any byte that no model covers keeps
        /// the source file's value. Identical names are rejected before any file is read.
        /// </summary>
        public void PatchRom(string fromFilename, string toFilename)
        {
            if (fromFilename == toFilename)
            {
                throw new ArgumentException("Source and target files cannot be the same.");
            }

            var bytes = File.ReadAllBytes(fromFilename);
            // The header goes first; if a custom patch overlaps these bytes, that patch still wins
            // because it is applied last.
            Buffer.BlockCopy(HeaderBytes, 0, bytes, 0, 0x10);

            // Columns
            var pool = GetColumnPool();
            // Every region below uses the same offsets as LoadFromRom, so any change to an offset
            // on one side must be made on the other.
            for (var i = 0; i < 964; i++)
            {
                bytes[89064 + i] = pool[i];
            }

            var oss = GetOverworldScreens();
            for (var i = 0; i < 124; i++)
            {
                var os = oss[i];

                var addr = 87080 + 16 * i;
                for (var x = 0; x < 16; x++)
                {
                    var colIndex = os.GetColumnAt(x);
                    bytes[addr + x] = colIndex;
                }
            }

            // Rooms
            var ors = GetOverworldRooms();

            for (var y = 0; y < 8; y++)
            {
                var offset = y * 16;
                for (var x = 0; x < 16; x++)
                {
                    // Uses the same 0-127 room index that LoadFromRom passed to Load.
                    ors[y, x].Save(offset, bytes);

                    offset++;
                }
            }

            // Cave Item Tables

            var cits = GetCaveItemTables();
            for (var i = 0; i < cits.Length; i++)
            {
                var inc = 3 * i;
                var citable = cits[i];

                bytes[99856 + inc] = citable.Item1;
                bytes[99856 + inc + 1] = citable.Item2;
                bytes[99856 + inc + 2] = citable.Item3;
                bytes[99856 + inc + 60] = citable.Price1;
                bytes[99856 + inc + 61] = citable.Price2;
                bytes[99856 + inc + 62] = citable.Price3;
            }

            var otd = GetOverworldData();
            otd.Save(bytes);

            var sqds = GetSecondQuestDests();
            // Second Quest
            for (var i = 0; i < 7; i++)
            {
                var sqd = sqds[i];
                bytes[98655 + i] = sqd.Location;
                // Adding matches ORing only while InnerPalette stays below 4, and a CaveDest above
                // 63 is cut off by the byte cast.
                bytes[98663 + i] = (byte)((sqd.CaveDest << 2) + sqd.InnerPalette);
            }

            // Dungeon Screens
            var dss = GetDungeonScreens();
            for (var i = 0; i < 42; i++)
            {
                var ds = dss[i];

                var addr = 90350 + 12 * i;
                for (var x = 0; x < 12; x++)
                {
                    var colIndex = ds.GetColumnAt(x);
                    bytes[addr + x] = colIndex;
                }
            }

            // Dungeon Passages (passages are special screens; uses same structure as overworld screens)
            var dps = GetDungeonPassages();
            for (var i = 0; i < 2; i++)
            {
                var os = dps[i];

                var addr = 91076 + 16 * i;
                for (var x = 0; x < 16; x++)
                {
                    var colIndex = os.GetColumnAt(x);
                    bytes[addr + x] = colIndex;
                }
            }

            var drs = GetDungeonRooms();
            for (var x = 0; x < 4; x++)
            {
                var offset = x * 768;

                for (var y = 0; y < 8; y++)
                {
                    for (int j = 0; j < 16; j++)
                    {
                        // Save is virtual, so each room writes the layout of the kind chosen at
                        // load, whatever its ScreenNum is now.
                        drs[x][y, j].Save(offset, bytes);

                        offset++;
                    }
                }
            }

            var dd = GetDungeonData();
            
            for (var i = 0; i < 9; i++)
            {
                dd[i].Save(i, bytes);
            }
            var sqdi = GetSecondQuestDungeonInfo();
            // Each record saves to the address its Load stored, which is why no addresses appear
            // here.
            sqdi[0].Save(bytes);
            sqdi[1].Save(bytes);
            sqdi[2].Save(bytes);
            sqdi[3].Save(bytes);
            sqdi[4].Save(bytes);
            sqdi[5].Save(bytes);
            sqdi[6].Save(bytes);
            sqdi[7].Save(bytes);
            sqdi[8].Save(bytes);

            // EnemyData.Save also clamps its in-memory tables as it writes them.
            _enemyData.Save(bytes);
            _weaponDamages.Save(bytes);
            _miscData.Save(bytes);

            for (var i = 0; i < 4; i++)
            {
                for (var j = 0; j < 4; j++)
                {
                    bytes[107153 + 8 * i + j] = _miscPalettes[i][j];
                }
            }

            for (var i = 0; i < 2; i++)
            {
                for (var j = 0; j < 3; j++)
                {
                    // The cast keeps only the low byte of each stored int.
                    bytes[107185 + 8 * i + j] = (byte)_ganonPalettes[i][j];
                }
            }

            for (var d = 0; d < 4; d++)
            {
                for (var k = 0; k < 3; k++)
                {
                    // Each mapping array must still hold at least 9 bytes, because BlockCopy reads
                    // that many.
                    Buffer.BlockCopy(_dungeonDoorTileMappings[d, k], 0, bytes, 91108 + 27 * d + 9 * k, 9);
                }
            }

            Buffer.BlockCopy(_overworldTileCodes, 0, bytes, 90028, 0x40);

            var tileSets = GetTileSets();
            tileSets[0].Save(bytes);
            tileSets[1].Save(bytes);
            tileSets[2].Save(bytes);

            // Custom patches are written after every model, so they override any bytes they
            // overlap.
            foreach (var offset in _customPatches.Keys)
            {
                var data = _customPatches[offset];

                for (var i = 0; i < data.Length; i++)
                {
                    bytes[offset + i] = data[i];
                }
            }

            // File.WriteAllBytes fails on a read-only file, so the attributes are reset and the
            // old file is deleted first.
            if (File.Exists(toFilename))
            {
                File.SetAttributes(toFilename, FileAttributes.Normal);
                File.Delete(toFilename);
            }

            File.WriteAllBytes(toFilename, bytes);
        }

        #endregion
    }
}
