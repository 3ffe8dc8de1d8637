using System.Collections.Generic;
using Newtonsoft.Json;

namespace Z1M1.Games.Zelda
{
    /// <summary>
    /// The Zelda part of the script config: where each item went, the exits to the other game,
    /// what level 9 takes, the messages, and the player's options for the script.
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

        [JsonProperty("triforces_for_9")]
        public int TriforcesFor9;

        /// <summary>
        /// Local name of the item Link starts with, or null.
        /// </summary>
        [JsonProperty("start_item")]
        public string StartItem;

        [JsonProperty("quick_select")]
        public bool QuickSelect;

        [JsonProperty("item_dots")]
        public int[] ItemDots;

        [JsonProperty("dungeon_dots")]
        public int[] DungeonDots;

        [JsonProperty("portal_dots")]
        public int[] PortalDots;

        /// <summary>
        /// Slot name (e.g. "1_23" for level 1 room 0x23, "cave10_1" for cave 0x10 position 1) to
        /// the UID of the item placed there.
        /// </summary>
        [JsonProperty("slots")]
        public Dictionary<string, string> Slots = new Dictionary<string, string>();

        /// <summary>
        /// Message id to the text shown.
        /// </summary>
        [JsonProperty("messages")]
        public Dictionary<string, string> Messages = new Dictionary<string, string>();

        [JsonProperty("exits")]
        public List<ExitData> Exits = new List<ExitData>();

        /// <summary>
        /// An overworld room whose cave leads out to the other game.
        /// </summary>
        public class ExitData
        {
            [JsonProperty("name")]
            public string Name;

            [JsonProperty("room")]
            public int Room;
        }
    }
}
