/*
 * Unpacks one overworld room's attributes from five bit-packed bytes, one in each table at
 * 0x18410, 0x18490, 0x18510, 0x18590 and 0x18690, all indexed by the same offset, and packs them
 * back. Every bit of each byte belongs to some field, so a Load followed by a Save writes back the
 * original bytes.
 */
namespace FenvoNix.RomEditing.Zelda.Models
{
    public class OverworldRoom
    {
        public byte LinkExitX { get; set; }
        public byte Zora { get; set; }
        public byte WaveSfx { get; set; }
        public byte OuterPalette { get; set; }
        public byte CaveDest { get; set; }
        public byte InnerPalette { get; set; }
        public byte EnemyQuant { get; set; }
        public byte EnemyCode { get; set; }
        public byte EnemyMode { get; set; }
        public byte ScreenNum { get; set; }
        public byte Q1Secret { get; set; }
        public byte Q2Secret { get; set; }
        public byte StairsPos { get; set; }
        public byte EnemySides { get; set; }
        public byte LinkExitY { get; set; }

        internal void Load(int offset, byte[] bytes)
        {
            byte val1 = bytes[0x18410 + offset];
            byte val2 = bytes[0x18490 + offset];
            byte val3 = bytes[0x18510 + offset];
            byte val4 = bytes[0x18590 + offset];
            byte val5 = bytes[0x18690 + offset];

            // val1 splits as bits 7-4, 3, 2 and 1-0: for example, 0xA7 (1010 0111) gives LinkExitX
            // 10, Zora 0, WaveSfx 1 and OuterPalette 3.
            LinkExitX = (byte)((val1 >> 4) & 0xf);
            Zora = (byte)((val1 >> 3) & 1);
            WaveSfx = (byte)((val1 >> 2) & 1);
            OuterPalette = (byte)(val1 & 3);

            CaveDest = (byte)((val2 >> 2) & 0x3f);
            InnerPalette = (byte)(val2 & 3);

            EnemyQuant = (byte)((val3 >> 6) & 3);
            EnemyCode = (byte)(val3 & 0x3f);

            EnemyMode = (byte)((val4 >> 7) & 1);
            ScreenNum = (byte)(val4 & 0x7f);

            // val5 uses all eight bits: bits 7 and 6 for the two secrets, bits 5-4 for the stairs,
            // bit 3 for the enemy sides and bits 2-0 for the exit row.
            Q1Secret = (byte)((val5 >> 7) & 1);
            Q2Secret = (byte)((val5 >> 6) & 1);
            StairsPos = (byte)((val5 >> 4) & 3);
            EnemySides = (byte)((val5 >> 3) & 1);
            LinkExitY = (byte)(val5 & 7);
        }

        internal void Save(int offset, byte[] bytes)
        {
            // Nothing masks the properties, so a value wider than its field spills into the next
            // field; for example, an OuterPalette of 4 would set the WaveSfx bit.
            byte val1 = (byte)((LinkExitX << 4) | (Zora << 3) | (WaveSfx << 2) | OuterPalette);
            byte val2 = (byte)((CaveDest << 2) | InnerPalette);
            byte val3 = (byte)((EnemyQuant << 6) | EnemyCode);
            byte val4 = (byte)((EnemyMode << 7) | ScreenNum);
            byte val5 = (byte)((Q1Secret << 7) | (Q2Secret << 6) | (StairsPos << 4) | (EnemySides << 3) | LinkExitY);

            bytes[0x18410 + offset] = val1;
            bytes[0x18490 + offset] = val2;
            bytes[0x18510 + offset] = val3;
            bytes[0x18590 + offset] = val4;
            bytes[0x18690 + offset] = val5;
        }
    }
}
