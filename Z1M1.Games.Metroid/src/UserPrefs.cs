namespace Z1M1.Games.Metroid
{
    /// <summary>
    /// The player's Metroid preferences; the dot arrays are colour components.
    /// </summary>
    public class UserPrefs
    {
        public bool DisableBeeping { get; set; }
        public bool DisableMusic { get; set; }
        public bool PauseShowsMetroidMap { get; set; }
        public bool StackIceWave { get; set; }
        public int[] ItemDots { get; set; }
        public int[] PortalDots { get; set; }
    }
}
