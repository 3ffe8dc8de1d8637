/*
 * Maps twelve weapon damage values one-to-one onto single bytes at fixed ROM offsets. Load and
 * Save use the same offsets, so an unedited value round-trips unchanged.
 */
namespace FenvoNix.RomEditing.Zelda.Models
{
    public class WeaponDamages
    {
        public byte Boomerang { get; set; }
        public byte WandBeam { get; set; }
        public byte MagicSwordBeam { get; set; }
        public byte WhiteSwordBeam { get; set; }
        public byte WoodSwordBeam { get; set; }
        public byte Fire { get; set; }
        public byte Bomb { get; set; }
        public byte WoodSword { get; set; }
        public byte WhiteSword { get; set; }
        public byte MagicSword { get; set; }
        public byte Wand { get; set; }
        public byte WoodArrow { get; set; }

        internal void Load(byte[] bytes)
        {
            Boomerang = bytes[29839];
            WandBeam = bytes[30001];
            MagicSwordBeam = bytes[30010];
            WhiteSwordBeam = bytes[30019];
            WoodSwordBeam = bytes[30025];
            Fire = bytes[30051];
            Bomb = bytes[30074];
            // The three sword values sit in consecutive bytes, 30118 to 30120.
            WoodSword = bytes[30118];
            WhiteSword = bytes[30119];
            MagicSword = bytes[30120];
            Wand = bytes[30189];
            WoodArrow = bytes[30201];
        }

        /// <summary>
        /// Each value is written exactly as set, a whole byte, with no packing or clamping, unlike
        /// EnemyData.
        /// </summary>
        internal void Save(byte[] bytes)
        {
            bytes[29839] = Boomerang;
            bytes[30001] = WandBeam;
            bytes[30010] = MagicSwordBeam;
            bytes[30019] = WhiteSwordBeam;
            bytes[30025] = WoodSwordBeam;
            bytes[30051] = Fire;
            bytes[30074] = Bomb;
            bytes[30118] = WoodSword;
            bytes[30119] = WhiteSword;
            bytes[30120] = MagicSword;
            bytes[30189] = Wand;
            bytes[30201] = WoodArrow;
        }
    }
}
