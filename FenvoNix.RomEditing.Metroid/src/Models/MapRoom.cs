/*
 * Parses one room record and writes it back in place. Load reads a palette byte, then three-byte
 * objects up to a 0xFD or 0xFF mark, then two-byte door entries starting with 0x02, then
 * three-byte enemies up to 0xFF. Save rebuilds the same layout from the three lists, starting at
 * the remembered address.
 */
using System;
using System.Collections.Generic;

namespace FenvoNix.RomEditing.Metroid.Models
{
    public class MapRoom
    {
        public byte MainPalette { get; set; }
        public List<RoomObject> RoomObjects { get; private set; }
        public List<RoomDoor> RoomDoors { get; private set; }
        public List<RoomEnemy> RoomEnemies { get; private set; }

        int _roomAddress;
        int _roomByteSize;

        public MapRoom()
        {
            RoomObjects = new List<RoomObject>();
            RoomDoors = new List<RoomDoor>();
            RoomEnemies = new List<RoomEnemy>();
        }

        internal void Load(int addr, byte[] bytes)
        {
            _roomAddress = addr;
            MainPalette = bytes[addr];
            addr += 1;
            var loaded = false;
            while (!loaded)
            {
                byte b0 = bytes[addr];
                // A 0xFD is consumed and leads on to doors and enemies. A 0xFF is left in place,
                // so the door loop sees no 0x02 and the enemy loop consumes the 0xFF and ends at
                // once.
                if (b0 == 0xFD)
                {
                    loaded = true;
                    addr++;
                }
                else if (b0 == 0xFF)
                {
                    loaded = true;
                }
                else
                {
                    LoadObject(addr, bytes);
                    addr += 3;
                }
            }
            loaded = false;
            while (!loaded)
            {
                // The door loop stops at the first byte other than 0x02, which is where the
                // enemies begin.
                if (bytes[addr] == 0x02)
                {
                    LoadDoor(addr, bytes);
                    addr += 2;
                }
                else
                {
                    loaded = true;
                }
            }
            loaded = false;
            while (!loaded)
            {
                if (bytes[addr] == 0xFF)
                {
                    loaded = true;
                    addr++;
                }
                else
                {
                    LoadEnemy(addr, bytes);
                    addr += 3;
                }
            }
            // Example: a palette byte, 3 objects, 0xFD, 2 doors, 1 enemy and 0xFF give 1 + 9 + 1 +
            // 4 + 3 + 1 = 19 bytes.
            _roomByteSize = addr - _roomAddress;
        }

        internal void Save(byte[] bytes)
        {
            var addr = _roomAddress;
            bytes[addr] = MainPalette;
            addr++;
            foreach (var o in RoomObjects)
            {
                SaveObject(addr, bytes, o);
                addr += 3;
            }
            // Without doors or enemies the 0xFD is skipped and the 0xFF follows the objects
            // directly, which is the short form Load accepts.
            if (RoomDoors.Count > 0 || RoomEnemies.Count > 0)
            {
                bytes[addr] = 0xFD;
                addr++;
                foreach (var d in RoomDoors)
                {
                    SaveDoor(addr, bytes, d);
                    addr += 2;
                }
                foreach (var e in RoomEnemies)
                {
                    SaveEnemy(addr, bytes, e);
                    addr += 3;
                }
            }
            bytes[addr] = 0xFF;
            addr++;
        }

        void LoadObject(int addr, byte[] bytes)
        {
            var o = new RoomObject();
            byte b1 = bytes[addr];
            // The position byte packs Y in the high nibble and X in the low one, so 0x5A gives Y 5
            // and X 10.
            o.Y = (byte)(b1 / 0x10);
            o.X = (byte)(b1 % 0x10);
            o.Obj = bytes[addr + 1];
            o.Pal = bytes[addr + 2];
            RoomObjects.Add(o);
        }

        void LoadDoor(int addr, byte[] bytes)
        {
            var door = new RoomDoor();
            door.Door = bytes[addr];
            door.Data = bytes[addr + 1];
            RoomDoors.Add(door);
        }

        void LoadEnemy(int addr, byte[] bytes)
        {
            var enemy = new RoomEnemy();
            enemy.Num = bytes[addr];
            enemy.Type = bytes[addr + 1];
            byte b1 = bytes[addr + 2];
            enemy.Y = (byte)(b1 / 0x10);
            enemy.X = (byte)(b1 % 0x10);
            RoomEnemies.Add(enemy);
        }

        void SaveObject(int addr, byte[] bytes, RoomObject obj)
        {
            // Y and X must each stay within 0–15 for the packed byte to read back as the same
            // pair, because 0x10*Y + X is cast to a byte.
            bytes[addr] = (byte)(0x10 * obj.Y + obj.X);
            bytes[addr + 1] = obj.Obj;
            bytes[addr + 2] = obj.Pal;
        }

        void SaveDoor(int addr, byte[] bytes, RoomDoor door)
        {
            bytes[addr] = door.Door;
            bytes[addr + 1] = door.Data;
        }

        void SaveEnemy(int addr, byte[] bytes, RoomEnemy enemy)
        {
            bytes[addr] = enemy.Num;
            bytes[addr + 1] = enemy.Type;
            bytes[addr + 2] = (byte)(0x10 * enemy.Y + enemy.X);
        }
    }
}
