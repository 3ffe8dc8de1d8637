/*
 * Holds only settable properties with no checks between them; nothing here ties Choices to
 * ChoicesHelp or Min to Max.
 */
namespace MGX.Common.UI
{
    /// <summary>
    /// One option as described in the tabs definition; Type picks the editor the launcher builds.
    /// </summary>
    public class ItemInfo
    {
        public enum ItemType
        {
            Dropdown,
            Numeric,
            Seed,
            Toggles,
            YesNo
        }

        public string Key { get; set; }
        public string Group { get; set; }
        public int Col { get; set; }
        public int Row { get; set; }
        public ItemType Type { get; set; }
        /// <summary>
        /// Defaults to false, as do Flag, Pref and Rand.
        /// </summary>
        public bool Enabled { get; set; }
        public string Label { get; set; }
        public string Default { get; set; }
        /// <summary>
        /// The array properties default to null, not to an empty array.
        /// </summary>
        public string[] Choices { get; set; }
        public string[] ChoicesHelp { get; set; }
        public string[] Pool { get; set; }
        public int? Num { get; set; }
        public string[] Purposes { get; set; }
        public string[] Disallowed { get; set; }
        /// <summary>
        /// Min, Max, Inc and Num are nullable, so an absent bound stays null rather than zero.
        /// </summary>
        public int? Min { get; set; }
        public int? Max { get; set; }
        public int? Inc { get; set; }
        public bool Flag { get; set; }
        public bool Pref { get; set; }
        public bool Rand { get; set; }
        public string Help { get; set; }
    }
}
