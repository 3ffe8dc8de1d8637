/*
 * Holds fixed lists of item keys, each prefixed with its game name.
 */
namespace Z1M1
{
    static class StaticData
    {
        /// <summary>
        /// Some keys appear both here and in FreeZeldaItems, such as zelda.book and zelda.ring1.
        /// </summary>
        public static string[] OptionalEquipment = new[] {
            // surface level
            "metroid.long", "metroid.screw", "metroid.varia", "metroid.wave",
            "zelda.book", "zelda.ring1", "zelda.ring2", "zelda.boom1", "zelda.letter" // underworld; requires alt code for non-$ entrance
        };
        /// <summary>
        /// Index 0 is null, so code that iterates or looks up keys must handle a null entry.
        /// </summary>
        public static string[] FreeZeldaItems = new[] {
            null,"zelda.sword1", "zelda.recorder", "zelda.candle1", "zelda.arrows1", "zelda.bow", "zelda.magickey", "zelda.raft", "zelda.ladder",
            // underworld free-standing
            "zelda.book", "zelda.rod", "zelda.ring1", "zelda.bracelet", "zelda.boom1", "zelda.bait", "zelda.letter", // ring2 is in $
            "zelda.heart_up", "zelda.bombs_up"
        };
        /// <summary>
        /// This list also starts with a null entry at index 0.
        /// </summary>
        public static string[] FreeMetroidItems = new[] {
            null, "metroid.morph", "metroid.bombs", "metroid.jump", "metroid.varia", "metroid.long", "metroid.wave", "metroid.ice", "metroid.screw", "metroid.etank", "metroid.mpack"
        };
    }
}
