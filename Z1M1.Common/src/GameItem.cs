namespace Z1M1.Common
{
    /// <summary>
    /// An item a game module offers for placement. The engine sets UID once all items are
    /// gathered and places items by UID; FullName is the name requirements use.
    /// </summary>
    public class GameItem
    {
        public string UID { get; set; }

        public string Game { get; set; }
        public string Name { get; set; }
        public string FullName { get; set; }

        /// <summary>
        /// Matched against GameSlot.Default to put an unshuffled item back in its own slot.
        /// </summary>
        public string Key { get; set; }
        public string Group { get; set; }
        public string Class { get; set; }
        public string Pool { get; set; }

        /// <summary>
        /// For a compass, the FullName of the quest item it locates.
        /// </summary>
        public string Locates { get; set; }

        public int? Price { get; set; }
        public int? Amount { get; set; }
        public bool IsMain { get; set; }
        public string Display { get; set; }
        public string Helpful { get; set; }
    }
}
