// Stand-in: makes the two synthetic cartridge images that runs and tests need (zelda.nes and
// metroid.nes). They hold no real game data: an iNES header, zeros, and just enough generated
// tables, pointers and tile bytes for ZeldaEditor and MetroidEditor to load and patch them.
// Usage: SyntheticRoms.exe <folder>
using System;
using System.IO;

namespace LOZMX.Stubs
{
    public static class SyntheticRoms
    {
        /// <summary>
        /// 0x20010 bytes, all zero except the header and the three tile-set ranges ZeldaEditor
        /// reads (0x4DC4, 272 tiles; 0x808F, 238 tiles; 0xC12B, 684 tiles).
        /// </summary>
        public static byte[] MakeZelda()
        {
            var bytes = MakeImage(0x12);
            Fill(bytes, 0x4DC4, 272 * 16);
            Fill(bytes, 0x808F, 238 * 16);
            Fill(bytes, 0xC12B, 684 * 16);
            return bytes;
        }

        /// <summary>
        /// 0x20010 bytes. Each area (base 0x4010 + 0x4000 * area) has its data at base + 0x2400
        /// (CPU 0xA400): three item rows, 15 palettes of 32 bytes, 64 macros, one room per room
        /// pointer and one structure per structure pointer. Tile-set records 0, 1, 2, 3 and 27
        /// point at 256, 64, 64, 32 and 256 tiles in bank 6 (0x18010 on).
        /// </summary>
        public static byte[] MakeMetroid()
        {
            var bytes = MakeImage(0x10);
            int[] roomCounts = { 47, 46, 21, 37, 42 };
            int[] structCounts = { 50, 49, 32, 39, 29 };
            for (var a = 0; a < 5; a++)
            {
                var b = 0x4010 + 0x4000 * a;

                // Item rows: Y, next pointer (0xFFFF on the last), then two groups of one
                // power-up each: X, Next (0xFF on the last), 02 code position, 00.
                var row = b + 0x2400;
                Pointer(bytes, b + 0x1598, b, row);
                for (var r = 0; r < 3; r++, row += 15)
                {
                    bytes[row] = (byte)(2 + 6 * a + r);
                    Pointer(bytes, row + 1, b, row + 15);
                    if (r == 2)
                    {
                        bytes[row + 1] = bytes[row + 2] = 0xFF;
                    }
                    for (var g = 0; g < 2; g++)
                    {
                        var grp = row + 3 + 6 * g;
                        bytes[grp] = (byte)(8 + 8 * g);
                        bytes[grp + 1] = (byte)(g == 1 ? 0xFF : 6);
                        bytes[grp + 2] = 0x02;
                        bytes[grp + 3] = (byte)((6 * a + 2 * r + g) % 10);
                        bytes[grp + 4] = 0x67;
                    }
                }

                // Palettes: 3F 00 20, 32 colour bytes, 00; the 28 pointers cycle over the 15.
                for (var p = 0; p < 28; p++)
                {
                    Pointer(bytes, b + 0x1560 + 2 * p, b, b + 0x2480 + 36 * (p % 15));
                }
                for (var p = 0; p < 15; p++)
                {
                    var pal = b + 0x2480 + 36 * p;
                    bytes[pal] = 0x3F;
                    bytes[pal + 2] = 0x20;
                    for (var i = 0; i < 32; i++)
                    {
                        bytes[pal + 3 + i] = (byte)((a * 7 + p * 3 + i) & 0x3F);
                    }
                }

                Pointer(bytes, b + 0x159E, b, b + 0x2700);
                Fill(bytes, b + 0x2700, 256);

                // Rooms: palette, object (3A, room, 00), FD, door 02 A1, enemy 00 07 55, FF.
                var rooms = b + 0x2800 + 2 * roomCounts[a];
                Pointer(bytes, b + 0x159A, b, b + 0x2800);
                for (var i = 0; i < roomCounts[a]; i++)
                {
                    var room = rooms + 11 * i;
                    Pointer(bytes, b + 0x2800 + 2 * i, b, room);
                    new byte[] { (byte)(i & 3), 0x3A, (byte)i, 0, 0xFD, 0x02, 0xA1, 0, 0x07, 0x55, 0xFF }.CopyTo(bytes, room);
                }

                // Structures: one row of one tile (01 <index>) then FF.
                var structs = b + 0x2B00 + 2 * structCounts[a];
                Pointer(bytes, b + 0x159C, b, b + 0x2B00);
                for (var i = 0; i < structCounts[a]; i++)
                {
                    Pointer(bytes, b + 0x2B00 + 2 * i, b, structs + 4 * i);
                    new byte[] { 0x01, (byte)i, 0xFF }.CopyTo(bytes, structs + 4 * i);
                }
            }

            // Tile-set records (bank, address, 2 unused, byte count): bank 6 holds the tiles, as
            // many as the asset library's tile maps name.
            int[,] sets = { { 0, 0x8000, 256 }, { 1, 0x9000, 64 }, { 2, 0x9400, 64 }, { 3, 0x9800, 32 }, { 27, 0xA000, 256 } };
            for (var s = 0; s < 5; s++)
            {
                var count = 16 * sets[s, 2];
                new byte[] { 6, (byte)sets[s, 1], (byte)(sets[s, 1] >> 8), 0, 0, (byte)count, (byte)(count >> 8) }.CopyTo(bytes, 0x1C6F0 + 7 * sets[s, 0]);
                Fill(bytes, 0x18010 + sets[s, 1] - 0x8000, count);
            }
            return bytes;
        }

        static void Main(string[] args)
        {
            var folder = args.Length > 0 ? args[0] : ".";
            Directory.CreateDirectory(folder);
            File.WriteAllBytes(Path.Combine(folder, "zelda.nes"), MakeZelda());
            File.WriteAllBytes(Path.Combine(folder, "metroid.nes"), MakeMetroid());
            Console.WriteLine("Wrote zelda.nes and metroid.nes to " + Path.GetFullPath(folder));
        }

        // iNES header: 8 PRG banks of 16 KB, no CHR, mapper 1.
        static byte[] MakeImage(byte flags6)
        {
            var bytes = new byte[0x20010];
            new byte[] { 0x4E, 0x45, 0x53, 0x1A, 0x08, 0x00, flags6 }.CopyTo(bytes, 0);
            return bytes;
        }

        static void Fill(byte[] bytes, int offset, int count)
        {
            for (var i = 0; i < count; i++)
            {
                bytes[offset + i] = (byte)(1 + i % 255);
            }
        }

        // A little-endian CPU pointer (0x8000 + offset within the area's bank) to a file offset.
        static void Pointer(byte[] bytes, int at, int areaBase, int target)
        {
            var cpu = target - areaBase + 0x8000;
            bytes[at] = (byte)(cpu & 0xFF);
            bytes[at + 1] = (byte)(cpu >> 8);
        }
    }
}
