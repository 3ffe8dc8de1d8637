/*
 * Holds enemy damage and hit point tables plus seven single-byte tuning values at fixed ROM
 * offsets. Load unpacks each table's stored form, and Save clamps the values and packs them back.
 */
using System;

namespace FenvoNix.RomEditing.Zelda.Models
{
    public class EnemyData
    {
        public int[] EnemyDmgs { get; private set; } = new int[92];
        public int[] EnemyHPs { get; private set; } = new int[74];

        public int ZolSpeed { get; set; }
        public int GelSpeed { get; set; }
        public int RopeSpeed { get; set; }
        public int RopeChaseSpeed { get; set; }
        public int DarknutSpeed { get; set; }
        public int LanmolaSpawnX { get; set; }
        public int PatraSpawnX { get; set; }

        internal void Load(byte[] bytes)
        {
            // Damage bytes are stored with their nibbles swapped: byte 0x21 loads as 0x12 (18),
            // and Save turns 18 back into 0x21.
            for (int i = 0; i < 92; i++)
            {
                var b = bytes[29387 + i];
                int lo = b >> 4;
                int hi = b & 0x0f;
                EnemyDmgs[i] = 16 * hi + lo;
            }

            // Hit points are packed two per byte, with the high nibble for the even index, so 37
            // bytes fill all 74 entries.
            for (int i = 0; i < 37; i++)
            {
                var b = bytes[129886 + i];
                EnemyHPs[i * 2] = b >> 4;
                EnemyHPs[i * 2 + 1] = b & 0x0f;
            }

            ZolSpeed = bytes[66813];
            GelSpeed = bytes[67031];
            RopeSpeed = bytes[70426];
            RopeChaseSpeed = bytes[70467];
            DarknutSpeed = bytes[72502];
            LanmolaSpawnX = bytes[76023];
            PatraSpawnX = bytes[76100];
        }

        internal void Save(byte[] bytes)
        {
            for (int i = 0; i < 92; i++)
            {
                // The value is clamped to 0-255 so the swapped nibbles still fit in one byte.
                var damage = Math.Min(Math.Max(EnemyDmgs[i], 0), 255);
                int lo = damage & 0x0f;
                int hi = damage / 16;
                bytes[29387 + i] = (byte) (16 * lo + hi);
            }

            // The clamp is written back into EnemyHPs, so a value outside 0-15 is changed in
            // memory as well as in the ROM.
            for (int i = 0; i < 74; i++)
            {
                EnemyHPs[i] = Math.Min(Math.Max(EnemyHPs[i], 0), 15);
            }

            for (int i = 0; i < 37; i++)
            {
                var b = (byte) (16 * EnemyHPs[2 * i] + EnemyHPs[2 * i + 1]);
                bytes[129886 + i] = b;
            }

            // These values are cast with no clamping, so a value above 255 keeps only its low
            // byte.
            bytes[66813] = (byte) ZolSpeed;
            bytes[67031] = (byte) GelSpeed;
            bytes[70426] = (byte) RopeSpeed;
            // Save also writes RopeSpeed to this second offset; Load reads only the first one.
            bytes[70434] = (byte) RopeSpeed;
            bytes[70467] = (byte) RopeChaseSpeed;
            bytes[72502] = (byte) DarknutSpeed;
            bytes[76023] = (byte) LanmolaSpawnX;
            bytes[76100] = (byte) PatraSpawnX;
        }
    }
}
