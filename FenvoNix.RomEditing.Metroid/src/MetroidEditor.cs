/*
 * Holds an editable model of a Metroid ROM image and moves it between files. LoadFromRom reads the
 * whole source file once, copies the 16-byte header, then parses password items, tile sets, the
 * five game areas, the 32×32 global map and a few single-byte settings from fixed offsets into
 * model objects. PatchRom must run after LoadFromRom. It reads a source image again, writes every
 * model back at the offsets recorded during loading, applies custom byte patches last and saves
 * the result to a second file. Patch commands reach the models through the Get methods and change
 * them in place between the two calls.
 */
using FenvoNix.RomEditing.Metroid.Models;
using FenvoNix.RomEditing.Models;
using System;
using System.Collections.Generic;
using System.IO;

namespace FenvoNix.RomEditing.Metroid
{
    public class MetroidEditor : IRomEditor
    {
        public byte[] HeaderBytes { get; set; }
        readonly TileSet[] _tileSets;
        readonly PasswordItem[] _passwordItems;
        readonly GlobalMap _globalMap;
        readonly GameArea[] _gameAreas;
        /// <summary>
        /// Keyed by file offset, so a second patch at the same offset replaces the first one.
        /// </summary>
        readonly Dictionary<int, byte[]> _customPatches;

        public MetroidEditor()
        {
            // These array sizes match the record counts that the loops in LoadFromRom and PatchRom
            // walk: 28 tile sets, 59 password items and 5 areas.
            _tileSets = new TileSet[28];
            _passwordItems = new PasswordItem[59];
            _globalMap = new GlobalMap();
            _gameAreas = new GameArea[5];
            _customPatches = new Dictionary<int, byte[]>();

            HeaderBytes = new byte[16];

            // The base addresses are written in decimal. 16400 is 0x4010, and each later area
            // starts 0x4000 further on. The second and third arguments set how many room pointers
            // and struct pointers that area reads.
            _gameAreas[0] = new GameArea(16400, 47, 50) { AreaNum = 0 };
            _gameAreas[1] = new GameArea(32784, 46, 49) { AreaNum = 1 };
            _gameAreas[2] = new GameArea(49168, 21, 32) { AreaNum = 2 };
            _gameAreas[3] = new GameArea(65552, 37, 39) { AreaNum = 3 };
            _gameAreas[4] = new GameArea(81936, 42, 29) { AreaNum = 4 };

            RinkaSpawnPoints = new byte[12];
        }

        public void LoadFromRom(string filename)
        {
            var romBytes = System.IO.File.ReadAllBytes(filename);
            Buffer.BlockCopy(romBytes, 0, HeaderBytes, 0, 16);
            for (int i=0; i<59; i++)
            {
                var item = new PasswordItem();
                // Password records are two bytes each, so item 3 sits at 0x1039 + 6 = 0x103F.
                item.Load(0x1039 + 2 * i, romBytes);
                _passwordItems[i] = item;
            }
            for (int i = 0; i < 28; i++)
            {
                // Each tile set record is 7 bytes: byte 0 is a bank number, bytes 1–2 a
                // little-endian address and bytes 5–6 a little-endian byte length. Bytes 3–4 are
                // not read.
                var romAddr = 0x1C6F0 + i * 7;
                byte tilesetBank = romBytes[romAddr];
                int tilesetAddr = romBytes[romAddr + 1] + 0x100 * romBytes[romAddr + 2];
                // Example: bank 2 with address 0x8000 gives 2*0x4000 + 0x8000 - 0x8000 + 0x10 =
                // 0x8010.
                int tilesetPhysicalAddr = tilesetBank * 0x4000 + tilesetAddr - 0x8000 + 0x10;

                // The length is divided by 0x10 bytes per tile, so 0x0400 gives 64 tiles and any
                // remainder is dropped.
                int numTiles = (romBytes[romAddr + 5] + 0x100 * romBytes[romAddr + 6]) / 0x10;

                var tileSet = new TileSet(tilesetPhysicalAddr, numTiles);
                tileSet.Load(romBytes);

                _tileSets[i] = tileSet;
            }
            for (int i = 0; i < 5; i++)
            {
                _gameAreas[i].Load(romBytes);
            }

            for (int row = 0; row < 0x20; row++)
            {
                for (int col = 0; col < 0x20; col++)
                {
                    // The map is stored row-major with 0x20 bytes per row, so row 2, column 3 is
                    // at 0x254E + 0x40 + 3 = 0x2591.
                    byte room = romBytes[0x254E + 0x20 * row + col];
                    _globalMap.SetScreen(row, col, room);
                }
            }

            MetroidHP = romBytes[0x1F574];
            BlockRespawnTime = romBytes[0x1FE56];
            EscapeTimer = romBytes[0xDF63];
            for (int i=0; i<12; i++)
            {
                RinkaSpawnPoints[i] = romBytes[0xE1EB + i];
            }
        }

        public TileSet[] GetTileSets()
        {
            return _tileSets;
        }

        /// <summary>
        /// Font codes of the text characters: digits are 0x00-0x09 and letters 0x0A-0x23, then a
        /// few marks; a space is 0xFF.
        /// </summary>
        public static readonly Dictionary<char, byte> CharToByte = MakeCharToByte();

        /// <summary>
        /// Each digit or letter gets its index in the string as its code, so 'A' maps to 0x0A. Only
        /// the characters added here have keys; looking up a lowercase letter or any other mark
        /// through the indexer throws KeyNotFoundException.
        /// </summary>
        static Dictionary<char, byte> MakeCharToByte()
        {
            var result = new Dictionary<char, byte>();
            var chars = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            for (int i = 0; i < chars.Length; i++)
            {
                result[chars[i]] = (byte)i;
            }
            result['?'] = 0x3E;
            result['-'] = 0x3F;
            result['.'] = 0x40;
            result[','] = 0x41;
            result['!'] = 0x42;
            result[' '] = 0xFF;
            return result;
        }

        public byte MetroidHP { get; set; }
        public byte BlockRespawnTime { get; set; }
        public byte EscapeTimer { get; set; }

        public PasswordItem[] GetPasswordItems()
        {
            return _passwordItems;
        }

        public GlobalMap GetGlobalMap()
        {
            return _globalMap;
        }

        public GameArea[] GetGameAreas()
        {
            return _gameAreas;
        }

        public void AddCustomPatch(int offset, params byte[] data)
        {
            _customPatches[offset] = data;
        }

        public byte[] RinkaSpawnPoints { get; set; }

        public void PatchRom(string fromFilename, string toFilename)
        {
            // The comparison is an exact string match, so only identical spellings of the path are
            // refused.
            if (fromFilename == toFilename)
            {
                throw new ArgumentException("Source and target files cannot be the same.");
            }
            // The output starts as a copy of the source image, so any byte that no model covers
            // passes through unchanged.
            var romBytes = System.IO.File.ReadAllBytes(fromFilename);
            Buffer.BlockCopy(HeaderBytes, 0, romBytes, 0, 16);
            foreach (var pwItem in _passwordItems)
            {
                pwItem.Save(romBytes);
            }
            foreach(var tileSet in _tileSets)
            {
                tileSet.Save(romBytes);
            }
            foreach(var gameArea in _gameAreas)
            {
                gameArea.Save(romBytes);
            }

            for (int row=0; row<0x20; row++)
            {
                for (int col=0; col<0x20; col++)
                {
                    var room = _globalMap.GetScreen(row, col);
                    romBytes[0x254E + 0x20 * row + col] = room;
                }
            }

            romBytes[0x1F574] = MetroidHP;
            romBytes[0x1FE56] = BlockRespawnTime;
            romBytes[0xDF63] = EscapeTimer;
            for (int i=0; i<12; i++)
            {
                romBytes[0xE1EB + i] = RinkaSpawnPoints[i];
            }

            // Custom patches are written last, so they overwrite whatever the models put at the
            // same offsets.
            foreach(var offset in _customPatches.Keys)
            {
                var data = _customPatches[offset];
                for (int i=0; i<data.Length; i++)
                {
                    romBytes[offset + i] = data[i];
                }
            }

            if (File.Exists(toFilename))
            {
                // Clearing the attributes first lets a read-only target be deleted.
                File.SetAttributes(toFilename, FileAttributes.Normal);
                File.Delete(toFilename);
            }
            File.WriteAllBytes(toFilename, romBytes);
        }
    }
}
