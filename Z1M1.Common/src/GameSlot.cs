namespace Z1M1.Common
{
    /// <summary>
    /// A place in a game that holds one item. Slots sharing a Parent are the choices of one
    /// location (a shop, a Take Any cave).
    /// </summary>
    public class GameSlot
    {
        public string Game { get; set; }
        public string Name { get; set; }
        public string FullName { get; set; }

        public string Area { get; set; }
        public string AreaName { get; set; }
        public string Location { get; set; }
        public string Parent { get; set; }

        /// <summary>
        /// The Key of the item the unmodified game has here.
        /// </summary>
        public string Default { get; set; }
        public string Class { get; set; }
        public string Helpful { get; set; }

        public bool InShop { get; set; }
        public bool OnlyMains { get; set; }
        public bool TakeAny { get; set; }
    }
}
