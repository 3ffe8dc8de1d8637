/*
 * Parses a room into a palette byte and lists of objects, doors and enemies, and writes them back
 * in place. Load records the room's start address and byte size, and Save writes from that same
 * address, so Load must run first. Object and enemy positions pack Y into the high nibble and X
 * into the low nibble of one byte.
 */
using System;
using System.Collections.Generic;

namespace FenvoNix.RomEditing.Metroid.Models.AreaModels;

public class MapRoom
{
    private int _roomAddress;
    private int _roomByteSize;


    public List<RoomObject> RoomObjects { get; } = new List<RoomObject>();

    public List<RoomDoor> RoomDoors { get; } = new List<RoomDoor>();

    public List<RoomEnemy> RoomEnemies { get; } = new List<RoomEnemy>();

    public byte MainPalette { get; set; }


    /// <summary>
    /// The layout is a palette byte and 3-byte objects. Then comes either 0xfd with 2-byte doors
    /// starting with 0x02 and 3-byte enemies, ending with 0xff, or 0xff directly.
    /// </summary>
    internal void Load(int addr, byte[] bytes)
    {
        _roomAddress = addr;
        this.MainPalette = bytes[addr];
        addr++;
        var readObjects = false;
        while (!readObjects)
        {
            var next = bytes[addr];
            if (next == 0xfd) //stop reading objects
            {
                readObjects = true;
                addr++;
            }
            else if (next == 0xff) //no items
            {
                readObjects = true;
            }
            else
            {
                LoadObject(addr, bytes);
                addr += 3;
            }
        }
        readObjects = false;
        //doors
        while (!readObjects)
        {
            // Each door record starts with 0x02, so any other byte ends the door list.
            var b = bytes[addr];
            if (b == 0x02)
            {
                LoadDoor(addr, bytes);
                addr += 2;
            }
            else
            {
                readObjects = true;
            }
        }
        readObjects = false;
        while (!readObjects)
        {

            if (bytes[addr] == 0xff)
            {
                readObjects = true;
                addr++;
            }
            else
            {
                LoadEnemy(addr, bytes);
                addr += 3;
            }
        }
        // Counts every byte from the palette byte through the final 0xff.
        _roomByteSize=addr - _roomAddress;

    }
    internal void Save(byte[] bytes)
    {
        var addr = _roomAddress;
        bytes[addr] = this.MainPalette;
        addr++;

        foreach (var roomObject in this.RoomObjects)
        {
            this.SaveObject(addr, bytes, roomObject);
            addr += 3;
        }
        // With no doors or enemies, the 0xfd marker is left out and the room ends right after the
        // objects.
        if (this.RoomDoors.Count > 0 || this.RoomEnemies.Count > 0)
        {
            bytes[addr] = 0xfd;
            addr++;
            foreach (var door in this.RoomDoors)
            {
                this.SaveDoor(addr, bytes, door);
                addr += 2;
            }
            foreach (var enemy in this.RoomEnemies)
            {
                this.SaveEnemy(addr, bytes, enemy);
                addr += 3;
            }
        }
        bytes[addr] = 0xff;
        addr++;
    }
    private void LoadObject(int addr, byte[] bytes)
    {
        RoomObject obj = new RoomObject();
        var pos = bytes[addr];
        // A byte of 0x5A gives Y 5 and X 10.
        obj.Y = (byte)(pos / 16);
        obj.X = (byte)(pos % 16);
        obj.Obj = bytes[addr + 1];
        obj.Pal = bytes[addr + 2];
        this.RoomObjects.Add(obj);
    }
    private void LoadDoor(int addr, byte[] bytes)
    {
        RoomDoor door = new RoomDoor();
        door.Door = bytes[addr];
        door.Data = bytes[addr + 1];
        this.RoomDoors.Add(door);
    }
    private void LoadEnemy(int addr, byte[] bytes)
    {
        RoomEnemy enemy = new RoomEnemy();
        enemy.Num = bytes[addr];
        enemy.Type = bytes[addr + 1];
        var pos=bytes[addr + 2];
        enemy.Y = (byte)(pos / 16);
        enemy.X = (byte)(pos % 16);
        this.RoomEnemies.Add(enemy);
    }
    private void SaveObject(int addr, byte[] bytes, RoomObject obj)
    {
        // This is the inverse of LoadObject, so Y and X must each stay within 0 to 15 to fit in
        // one byte.
        bytes[addr] = (byte)(16 * obj.Y + obj.X);
        bytes[addr + 1] = obj.Obj;
        bytes[addr + 2] = obj.Pal;
    }
    private void SaveDoor(int addr, byte[] bytes, RoomDoor door)
    {
        bytes[addr] = door.Door;
        bytes[addr + 1] = door.Data;
    }
    private void SaveEnemy(int addr, byte[] bytes, RoomEnemy enemy)
    {
        bytes[addr] = enemy.Num;
        bytes[addr + 1] = enemy.Type;
        // Uses the same Y and X packing as SaveObject.
        bytes[addr + 2] = (byte)(16 * enemy.Y + enemy.X);
    }
}
