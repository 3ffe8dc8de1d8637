/*
 * Holds shared lookup tables as public static members: starting items, dungeon hint phrases for
 * each quest, a start-location grid, destination byte codes, and cave location lists for each
 * quest. The two dictionaries are filled elsewhere. The arrays are initialized inline and are not
 * readonly, so a write through any reference changes the table for all code.
 */
using Z1M1.Games.Zelda.Types;
using System.Collections.Generic;

namespace Z1M1.Games.Zelda
{
    static class StaticData
    {
        /// <summary>
        /// Null until some caller assigns it; the class never fills either dictionary itself.
        /// </summary>
        public static Dictionary<int, DungeonRoomLogic> DungeonRoomLogicDic { get; set; }
        public static Dictionary<int, CaveResource> CaveResourceDic { get; set; }

        /// <summary>
        /// Index 0 is null, so 15 entries give 14 item names at indices 1 to 14.
        /// </summary>
        public static string[] StartItemList = { 
            null, "sword1", "bow", "candle1", "recorder", "bait", "rod",
            "raft", "book", "ring1", "ladder", "magickey", "bracelet", "letter", "boom1" };

        public static string CaveLetters = "ROXLCBW";
        /// <summary>
        /// Private master list. Index 0 is null, so phrases line up with numbers 1 to 9 in the
        /// per-quest tables.
        /// </summary>
        static string[] DungeonHelpful = new string[] {null,
            "the eagle eclipses","the moon masks","the manji covers",
            "the snake shields","the lizard camouflages","the dragon harbors",
            "the demon cloaks","the lion protects","death shrouds",
        };
        public static string[] DungeonHelpfulQ1 = new string[] {null,
            DungeonHelpful[1],DungeonHelpful[2],DungeonHelpful[3],
            DungeonHelpful[4],DungeonHelpful[5],DungeonHelpful[6],
            DungeonHelpful[7],DungeonHelpful[8],DungeonHelpful[9],
        };
        /// <summary>
        /// Same phrases as Q1, but with three adjacent pairs swapped: positions 2 and 3, 4 and 5,
        /// and 7 and 8 trade places.
        /// </summary>
        public static string[] DungeonHelpfulQ2 = new string[] {null,
            DungeonHelpful[1],DungeonHelpful[3],DungeonHelpful[2],
            DungeonHelpful[5],DungeonHelpful[4],DungeonHelpful[6],
            DungeonHelpful[8],DungeonHelpful[7],DungeonHelpful[9],
        };

        /// <summary>
        /// An 8-by-16 grid of '0', '1', '2' and spaces, the same shape as the overworld grids from
        /// ResourceLoader.
        /// </summary>
        public static string[] StartLocations = new string[] {
            "2222222222  22 2",
            "2222222222222222",
            "2222 2211111 11 ",
            "222211111 11 111",
            "22  1 1111111111",
            "21 111111111 11 ",
            "2211111111111 11",
            "11 1111011111111"
        };

        public static class DestCodes
        {
            /// <summary>
            /// Nine codes, 0x01 through 0x09, one for each position in the set.
            /// </summary>
            public static byte[] Dungeons = new byte[] {
                0x01,0x02,0x03,0x04,0x05,0x06,0x07,0x08,0x09,
            };
            public static byte[] OldManItem = new byte[] { 0x10,0x12,0x13,0x18 };
            public static byte[] Shops = new byte[] { 0x1d,0x1e,0x1f,0x20 };
            public static byte[] MoblinItem = new byte[] { 0x21,0x22,0x23 };
            
            /// <summary>
            /// Lists each value from 0x10 through 0x23 exactly once (20 codes), covering every
            /// member of OldManItem, Shops and MoblinItem.
            /// </summary>
            public static byte[] Others = new byte[] {
                0x18,0x10,0x12,0x13,0x1d,0x1e,0x1f,0x20,0x21,0x22,0x23,
                0x14,0x15,0x19,0x1b,0x1c,0x16,0x11,0x17,0x1a
            };
            public static byte LostHillsHint = 0x1b;
            public static byte LostWoodsHint = 0x1c;
            /// <summary>
            /// PortalOut is the only named code outside both the Dungeons range and the Others
            /// range.
            /// </summary>
            public static byte PortalOut = 0x0a;
            public static byte WoodSwordCave = 0x10;
            public static byte TakeAnyItem = 0x11;
            public static byte TakeAnyRoad = 0x14;
            public static byte RepairCharge = 0x17;
            public static byte PotionShop = 0x1a;
            /// <summary>
            /// Includes RepairCharge (0x17) and PotionShop (0x1a), plus 0x20 from Shops and 0x21
            /// from MoblinItem.
            /// </summary>
            public static byte[] Replacements = new byte[] { 0x17, 0x20, 0x21, 0x1a };
        }

        /// <summary>
        /// 45 values in ascending order, ranging from 1 to 125.
        /// </summary>
        public static int[] TrueCaveLocationsQ1 = new int[] { 1, 3, 4, 5, 7, 10, 11, 12, 13, 14, 15, 16, 18, 19, 20,
            22, 30, 31, 34, 37, 38, 39, 44, 45, 47, 51, 55, 60, 68, 69, 74, 94, 100, 102, 103, 111, 112,
            113, 116, 117, 118, 119, 123, 124, 125 };

        /// <summary>
        /// 42 values in ascending order, ranging from 0 to 125; several differ from the Q1 list in
        /// both directions.
        /// </summary>
        public static int[] TrueCaveLocationsQ2 = new int[] { 0, 1, 2, 3, 4, 7, 10, 12, 13, 14, 15, 16, 18, 19, 20,
            21, 22, 24, 25, 30, 31, 34, 37, 38, 45, 47, 51, 55, 68, 69, 74, 94, 100, 102, 111, 112,
            116, 117, 118, 119, 124, 125 };
    }
}
