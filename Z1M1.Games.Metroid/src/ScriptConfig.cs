using System.Collections.Generic;
using Newtonsoft.Json;

namespace Z1M1.Games.Metroid
{
    /// <summary>
    /// The Metroid part of the script config: where each item went, what Tourian takes, and the
    /// player's options for the script.
    /// </summary>
    public class ScriptConfig
    {
        [JsonProperty("show_exit_spots")]
        public bool ShowExitSpots;

        [JsonProperty("show_item_spots")]
        public int ShowItemSpots;

        [JsonProperty("health_after_death")]
        public int HealthAfterDeath;

        [JsonProperty("up_a_like_dying")]
        public bool UpALikeDying;

        [JsonProperty("disable_music")]
        public bool DisableMusic;

        [JsonProperty("disable_beeps")]
        public bool DisableBeeps;

        [JsonProperty("good_effects")]
        public int GoodEffects;

        [JsonProperty("evil_effects")]
        public int EvilEffects;

        [JsonProperty("item_loss_chance")]
        public int ItemLossChance;

        [JsonProperty("totems_for_tourian")]
        public int TotemsForTourian;

        [JsonProperty("pause_shows_map")]
        public bool PauseShowsMap;

        [JsonProperty("stack_ice_wave")]
        public bool StackIceWave;

        [JsonProperty("item_dots")]
        public int[] ItemDots;

        [JsonProperty("portal_dots")]
        public int[] PortalDots;

        /// <summary>
        /// Slot name (area letter, map row and column in hex, e.g. "B0E02") to the UID of the item
        /// placed there.
        /// </summary>
        [JsonProperty("slots")]
        public Dictionary<string, string> Slots = new Dictionary<string, string>();
    }
}
