/*
 * Decodes an ordinary dungeon room: door types and palettes come from its first two tables and the
 * enemy count and code from the third, then BaseDungeonRoom reads the three shared tables. Save
 * writes the same bytes back in the same order.
 */
namespace FenvoNix.RomEditing.Zelda.Models
{
    public class DungeonRoom : BaseDungeonRoom
    {
        public byte DoorTypeNorth { get; set; }
        public byte DoorTypeSouth { get; set; }
        public byte OuterPalette { get; set; }

        public byte DoorTypeWest { get; set; }
        public byte DoorTypeEast { get; set; }
        public byte InnerPalette { get; set; }

        public byte EnemyQuant { get; set; }
        public byte EnemyCode { get; set; }

        internal override void Load(int offset, byte[] bytes)
        {
            byte b0 = bytes[100112 + offset];
            byte b1 = bytes[100240 + offset];
            byte b2 = bytes[100368 + offset];

            // b0 and b1 each pack two 3-bit door types and a 2-bit palette; for example, b0 0xA9
            // gives north 5, south 2 and palette 1.
            DoorTypeNorth = (byte) ((b0 >> 5) & 0x07);
            DoorTypeSouth = (byte) ((b0 >> 2) & 0x07);
            OuterPalette = (byte) (b0 & 0x03);

            DoorTypeWest = (byte) ((b1 >> 5) & 0x07);
            DoorTypeEast = (byte) ((b1 >> 2) & 0x07);
            InnerPalette = (byte) (b1 & 0x03);

            EnemyQuant = (byte) ((b2 >> 6) & 0x03);
            EnemyCode = (byte) (b2 & 0x3F);

            base.Load(offset, bytes);
        }

        internal override void Save(int offset, byte[] bytes)
        {
            // Fields are combined without masking, so door types must stay below 8, palettes and
            // EnemyQuant below 4, and EnemyCode below 64.
            var b0 = (byte)((DoorTypeNorth << 5) | (DoorTypeSouth <<2) | OuterPalette);
            var b1 = (byte)((DoorTypeWest << 5) | (DoorTypeEast << 2) | InnerPalette);
            var b2 = (byte)((EnemyQuant << 6) | (EnemyCode));

            bytes[100112 + offset] = b0;
            bytes[100240 + offset] = b1;
            bytes[100368 + offset] = b2;

            base.Save(offset, bytes);
        }
    }
}
