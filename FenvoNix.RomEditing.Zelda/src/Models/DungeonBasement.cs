/*
 * Decodes a dungeon room record spread over six byte tables, each 128 bytes after the last, into
 * fields. The first three tables are read differently for each room kind, and BaseDungeonRoom
 * reads the last three for the flags both kinds share. DungeonBasement reads exit destinations and
 * a packed exit position, then defers to the base class, and Save follows the same order.
 */
namespace FenvoNix.RomEditing.Zelda.Models
{
    public class DungeonBasement : BaseDungeonRoom
    {
        public byte LeftExitDest { get; set; }
        public byte RightExitDest { get; set; }
        public byte ExitXPos { get; set; }
        public byte ExitYPos { get; set; }

        internal override void Load(int offset, byte[] bytes)
        {
            var left = bytes[100112 + offset];
            var right = bytes[100240 + offset];
            var exit = bytes[100368 + offset];

            LeftExitDest = left;
            RightExitDest = right;
            // The exit byte holds X in its high nibble and Y in its low nibble; for example, 0x5A
            // gives X 5 and Y 10.
            ExitXPos = (byte) ((exit >> 4) & 0x0F);
            ExitYPos = (byte) (exit & 0x0F);

            base.Load(offset, bytes);
        }

        internal override void Save(int offset, byte[] bytes)
        {
            var left = LeftExitDest;
            var right = RightExitDest;
            // Both coordinates must stay below 16, because they are combined without masking.
            var exit = (byte) ((ExitXPos << 4) | ExitYPos);

            bytes[100112 + offset] = left;
            bytes[100240 + offset] = right;
            bytes[100368 + offset] = exit;

            base.Save(offset, bytes);
        }
    }

    /// <summary>
    /// Base class for both room kinds; the room's three shared bytes sit at 100496, 100624 and
    /// 100752 plus the room offset.
    /// </summary>
    public abstract class BaseDungeonRoom
    {
        public byte EnemyMode { get; set; }
        public byte MovableBlock { get; set; }
        public byte ScreenNum { get; set; }

        public byte DarkRoom { get; set; }
        public byte BossCry2 { get; set; }
        public byte BossCry1 { get; set; }
        public byte RoomItem { get; set; }

        /// <summary>
        /// These bits have no public meaning but are kept, so a load followed by a save leaves them
        /// unchanged.
        /// </summary>
        protected byte Unused1 { get; set; }
        public byte ItemPos { get; set; }
        protected byte Unused2 { get; set; }

        public byte Behavior { get; set; }

        internal virtual void Load(int offset, byte[] bytes)
        {
            var b0 = bytes[100496 + offset];
            var b1 = bytes[100624 + offset];
            var b2 = bytes[100752 + offset];

            EnemyMode = (byte) ((b0 >> 7) & 0x01);
            MovableBlock = (byte) ((b0 >> 6) & 0x01);
            ScreenNum = (byte) (b0 & 0x3F);

            DarkRoom = (byte) ((b1 >> 7) & 0x01);
            BossCry2 = (byte) ((b1 >> 6) & 0x01);
            BossCry1 = (byte) ((b1 >> 5) & 0x01);
            RoomItem = (byte) (b1 & 0x1F);

            Unused1 = (byte) ((b2 >> 6) & 0x03);
            ItemPos = (byte) ((b2 >> 4) & 0x03);
            Unused2 = (byte) ((b2 >> 3) & 0x01);
            Behavior = (byte) (b2 & 0x07);
        }

        internal virtual void Save(int offset, byte[] bytes)
        {
            // Fields are ORed without masking, so each must fit its bit width; a ScreenNum of 0x40
            // would spill into the MovableBlock bit.
            var b0 = (byte) ((EnemyMode << 7) | (MovableBlock << 6) | ScreenNum);
            var b1 = (byte) ((DarkRoom << 7) | (BossCry2 << 6) | (BossCry1 << 5) | RoomItem);
            var b2 = (byte) ((Unused1 << 6) | (ItemPos << 4) | (Unused2 << 3) | Behavior);

            bytes[100496 + offset] = b0;
            bytes[100624 + offset] = b1;
            bytes[100752 + offset] = b2;
        }
    }
}
