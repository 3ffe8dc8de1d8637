/*
 * Models one game area's data inside the ROM image, found through a pointer table at fixed offsets
 * past a base address. Load must run first. Each Load* method reads a little-endian 16-bit
 * pointer, turns it into a file offset with base + pointer - 0x8000, and builds palette, item-row,
 * room, struct and macro objects that each remember where they came from. Save then writes every
 * part back to those same addresses, together with the area's damage, start position, enemy HP and
 * missile counts; this class never moves a record.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace FenvoNix.RomEditing.Metroid.Models
{
    public class GameArea
    {
        public int AreaNum { get; set; }
        public int AreaDamage { get; set; }
        public byte SamusStartMapX { get; set; }
        public byte SamusStartMapY { get; set; }
        public byte SamusStartRoomY { get; set; }
        public byte MissilesForDoor5 { get; set; }
        public byte MissilesForDoor10 { get; set; }

        int _baseAddress;
        /// <summary>
        /// Set by LoadMacroDefs and reused by Save; the other parts keep their own addresses.
        /// </summary>
        int _macroBaseAddr;
        int _roomCount;
        int _structCount;
        /// <summary>
        /// The number of distinct palette pointers found, not the 28 table slots.
        /// </summary>
        int _palCount;
        PaletteEntry[] _paletteData;
        MapRoom[] _mapRooms;
        StructDef[] _structDefs;
        MacroDef[] _macroDefs;
        List<ItemRow> _itemRows;
        byte[] _enemyHp;

        /// <summary>
        /// roomCount and structCount size the arrays and set how many pointers LoadRooms and
        /// LoadStructDefs read. The macro table always holds 64 entries and the enemy HP table 16
        /// bytes.
        /// </summary>
        public GameArea(int baseAddress, int roomCount, int structCount)
        {
            _baseAddress = baseAddress;
            _roomCount = roomCount;
            _structCount = structCount;
            _itemRows = new List<ItemRow>();
            _mapRooms = new MapRoom[_roomCount];
            _structDefs = new StructDef[_structCount];
            _macroDefs = new MacroDef[64];
            _enemyHp = new byte[16];
        }

        public PaletteEntry[] GetPaletteData()
        {
            return _paletteData;
        }

        public List<ItemRow> GetItemRows()
        {
            return _itemRows;
        }

        public MapRoom[] GetMapRooms()
        {
            return _mapRooms;
        }

        public StructDef[] GetStructDefs()
        {
            return _structDefs;
        }

        public MacroDef[] GetMacroDefs()
        {
            return _macroDefs;
        }

        public byte[] GetEnemyHp()
        {
            return _enemyHp;
        }

        internal void Load(byte[] romBytes)
        {
            LoadPaletteData(romBytes);
            LoadItemRows(romBytes);
            LoadRooms(romBytes);
            LoadStructDefs(romBytes);
            LoadMacroDefs(romBytes);
            // Damage is stored in two bytes: the high nibble of the first byte holds the ones
            // digit and the second byte holds the tens. So 0x50 and 0x01 give 10*1 + 5 = 15. The
            // first byte's low nibble is dropped here, and Save writes it back as 0.
            byte b1 = romBytes[_baseAddress + 0x15CE];
            byte b2 = romBytes[_baseAddress + 0x15CF];
            AreaDamage = 10 * b2 + b1 / 16;
            SamusStartMapX = romBytes[_baseAddress + 0x15D7];
            SamusStartMapY = romBytes[_baseAddress + 0x15D8];
            SamusStartRoomY = romBytes[_baseAddress + 0x15D9];
            for (int i=0; i<16; i++)
            {
                _enemyHp[i] = romBytes[_baseAddress + 0x162B + i];
            }
            MissilesForDoor5 = romBytes[_baseAddress + 0xBD1];
            MissilesForDoor10 = romBytes[_baseAddress + 0xBD3];
        }

        internal void LoadPaletteData(byte[] romBytes)
        {
            // There are 28 two-byte pointers at base + 0x1560. Equal pointers are kept once, so a
            // palette shared by several slots is loaded and saved only once.
            var palDataAddrs = new List<int>();
            for (int i = 0; i < 28; i++)
            {
                byte b1 = romBytes[_baseAddress + 0x1560 + 2 * i];
                byte b2 = romBytes[_baseAddress + 0x1560 + 2 * i + 1];
                var addr = (b2 << 8) | b1;
                // Example: base 0x4010 with pointer bytes 0x34, 0x95 gives 0x9534, then 0x4010 +
                // 0x9534 - 0x8000 = 0x5544.
                addr = _baseAddress + addr - 0x8000;
                if (!palDataAddrs.Contains(addr))
                {
                    palDataAddrs.Add(addr);
                }
            }
            _palCount = palDataAddrs.Count;
            _paletteData = new PaletteEntry[_palCount];
            for (int i = 0; i < _palCount; i++)
            {
                var entry = new PaletteEntry();
                entry.Load(palDataAddrs[i], romBytes);
                _paletteData[i] = entry;
            }
        }

        internal void LoadItemRows(byte[] romBytes)
        {
            byte b1 = romBytes[_baseAddress + 0x1598];
            byte b2 = romBytes[_baseAddress + 0x1598 + 1];
            var addr = (b2 << 8) | b1;
            addr = _baseAddress + addr - 0x8000;
            // Rows are read back to back from the first pointer. The next-row pointer each row
            // holds is only checked for the 0xFFFF end mark and is never followed.
            var loaded = false;
            while (!loaded)
            {
                var row = new ItemRow();
                row.Load(addr, romBytes);
                _itemRows.Add(row);
                if (row.IsLast())
                {
                    loaded = true;
                }
                else
                {
                    addr += row.GetByteLength();
                }
            }
        }

        internal void LoadRooms(byte[] romBytes)
        {
            byte b1 = romBytes[_baseAddress + 0x159A];
            byte b2 = romBytes[_baseAddress + 0x159A + 1];
            var addr = (b2 << 8) | b1;
            addr = _baseAddress + addr - 0x8000;

            // The room pointer table holds roomCount little-endian entries, and each is converted
            // to a file offset the same way as the table pointer.
            for (int i = 0; i < _roomCount; i++)
            {
                byte rb1 = romBytes[addr + 2 * i];
                byte rb2 = romBytes[addr + 2 * i + 1];
                var roomAddr = (rb2 << 8) | rb1;
                roomAddr = _baseAddress + roomAddr - 0x8000;
                var room = new MapRoom();
                room.Load(roomAddr, romBytes);
                _mapRooms[i] = room;
            }
        }

        internal void LoadStructDefs(byte[] romBytes)
        {
            byte b1 = romBytes[_baseAddress + 0x159C];
            byte b2 = romBytes[_baseAddress + 0x159C + 1];
            var addr = (b2 << 8) | b1;
            addr = _baseAddress + addr - 0x8000;

            for (int i = 0; i < _structCount; i++)
            {
                byte rb1 = romBytes[addr + 2 * i];
                byte rb2 = romBytes[addr + 2 * i + 1];
                var structAddr = (rb2 << 8) | rb1;
                structAddr = _baseAddress + structAddr - 0x8000;
                var structDef = new StructDef();
                structDef.Load(structAddr, romBytes);
                _structDefs[i] = structDef;
            }
        }

        internal void LoadMacroDefs(byte[] romBytes)
        {
            byte b1 = romBytes[_baseAddress + 0x159E];
            // 0x159F is the high byte of the same pointer, matching the +1 reads in the other
            // loaders.
            byte b2 = romBytes[_baseAddress + 0x159F];
            _macroBaseAddr = (b2 << 8) | b1;
            _macroBaseAddr = _baseAddress + _macroBaseAddr - 0x8000;

            // Each macro is four consecutive tile bytes in the order UL, UR, LL, LR.
            for (int i = 0; i < 64; i++)
            {
                var macro = new MacroDef();
                macro.TileUL = romBytes[_macroBaseAddr + 4 * i];
                macro.TileUR = romBytes[_macroBaseAddr + 4 * i + 1];
                macro.TileLL = romBytes[_macroBaseAddr + 4 * i + 2];
                macro.TileLR = romBytes[_macroBaseAddr + 4 * i + 3];
                _macroDefs[i] = macro;
            }
        }

        /// <summary>
        /// Save relies on Load having run: before it, the struct and room arrays hold nulls and the
        /// macro address is 0.
        /// </summary>
        internal void Save(byte[] romBytes)
        {
            for (int i = 0; i < 64; i++)
            {
                var macro = _macroDefs[i];
                romBytes[_macroBaseAddr + 4 * i] = macro.TileUL;
                romBytes[_macroBaseAddr + 4 * i + 1] = macro.TileUR;
                romBytes[_macroBaseAddr + 4 * i + 2] = macro.TileLL;
                romBytes[_macroBaseAddr + 4 * i + 3] = macro.TileLR;
            }

            for (int i = 0; i < _palCount; i++)
            {
                _paletteData[i].Save(romBytes);
            }

            for (int i = 0; i < _structCount; i++)
            {
                _structDefs[i].Save(romBytes);
            }

            for (int i = 0; i < _roomCount; i++)
            {
                _mapRooms[i].Save(romBytes);
            }

            foreach (var row in _itemRows)
            {
                row.Save(romBytes);
            }

            // This is the inverse of the load: 15 gives 5*16 = 0x50 and 1. If the tens value
            // exceeds 255, its high bits are lost in the byte cast.
            var b1 = ((AreaDamage % 10) * 16);
            var b2 = (AreaDamage / 10);
            romBytes[_baseAddress + 0x15CE] = (byte)b1;
            romBytes[_baseAddress + 0x15CF] = (byte)b2;
            romBytes[_baseAddress + 0x15D7] = SamusStartMapX;
            romBytes[_baseAddress + 0x15D8] = SamusStartMapY;
            romBytes[_baseAddress + 0x15D9] = SamusStartRoomY;

            for (int i=0; i<16; i++)
            {
                romBytes[_baseAddress + 0x162B + i] = _enemyHp[i];
            }

            romBytes[_baseAddress + 0xBD1] = MissilesForDoor5;
            romBytes[_baseAddress + 0xBD3] = MissilesForDoor10;
        }
    }
}
