namespace Z1M1.Games.Zelda
{
    /// <summary>
    /// The player's Zelda preferences; the dot arrays are colour components.
    /// </summary>
    public class UserPrefs
    {
        public bool DisableBeeping { get; set; }
        public bool DisableMusic { get; set; }
        public bool QuickSelect { get; set; }
        public int[] ItemDots { get; set; }
        public int[] DungeonDots { get; set; }
        public int[] PortalDots { get; set; }
    }
}
