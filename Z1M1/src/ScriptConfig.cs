/*
 * Root settings object deserialized from JSON and exposed as IRandoConfig, holding the run's
 * identifying strings, item tables keyed by string, per-game settings and the links between games.
 */
using System.Collections.Generic;
using MGX.Common;
using Newtonsoft.Json;
using Z1M1.Common.Models;

namespace Z1M1
{
    internal class ScriptConfig : IRandoConfig
    {
        [JsonProperty("version")]
        public string Version;

        [JsonProperty("seed")]
        public string Seed;

        [JsonProperty("flags")]
        public string Flags;

        [JsonProperty("hash")]
        public string Hash;

        [JsonProperty("start_game")]
        public string StartGame;

        [JsonProperty("show_obtained")]
        public bool ShowObtainedItem;
        
        /// <summary>
        /// Nullable, so an absent or null num_deaths_allowed stays null and can be told apart from
        /// an explicit zero.
        /// </summary>
        [JsonProperty("num_deaths_allowed")]
        public int? DeathsAllowed { get; set; }

        /// <summary>
        /// This and the later collections start empty, so absent JSON keys give empty containers
        /// rather than null.
        /// </summary>
        [JsonProperty("graphics")]
        public Dictionary<string, ItemGraphic> ItemGraphics = new Dictionary<string, ItemGraphic>();

        [JsonProperty("items")]
        public Dictionary<string, ItemConfig> ItemConfigs = new Dictionary<string, ItemConfig>();

        [JsonProperty("quest_items")]
        public Dictionary<string, string> QuestItems = new Dictionary<string, string>();

        [JsonProperty("games")]
        public GamesConfig Games = new GamesConfig();

        [JsonProperty("connections")]
        public List<Connection> Connections = new List<Connection>();
    }
}
