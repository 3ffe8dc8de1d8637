using System.Collections.Generic;

namespace Z1M1.Games.Metroid
{
    /// <summary>
    /// Fixed tables of the Metroid game.
    /// </summary>
    static class StaticData
    {
        /// <summary>
        /// Area letters in the order of the image's game areas, so GameAreas[i] is the letter of
        /// MetroidEditor.GetGameAreas()[i].
        /// </summary>
        public static string GameAreas = "BNTKR";

        /// <summary>
        /// Power-up code written for an item that has no code of its own in Metroid: a totem or an
        /// item of the other game.
        /// </summary>
        public static byte OtherItemCode = 9;

        /// <summary>
        /// The start of a hint about an item in the area; the item's own phrase follows it.
        /// </summary>
        public static Dictionary<char, string> AreaToHelpful = new Dictionary<char, string>
        {
            { 'B', "the blue rocks hide" },
            { 'N', "the burning halls hide" },
            { 'K', "the lizard's den hides" },
            { 'R', "the dragon's den hides" }
        };
    }
}
