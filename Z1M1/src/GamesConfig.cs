/*
 * Groups per-game settings by JSON key; both start as defaults, so an absent key leaves them
 * non-null.
 */
using Newtonsoft.Json;
using Z1M1.Games.Metroid;
using Z1M1.Games.Zelda;

namespace Z1M1
{
    internal class GamesConfig
    {
        [JsonProperty("zelda")]
        public Z1M1.Games.Zelda.ScriptConfig Zelda = new Z1M1.Games.Zelda.ScriptConfig();

        [JsonProperty("metroid")] 
        public Z1M1.Games.Metroid.ScriptConfig Metroid = new Z1M1.Games.Metroid.ScriptConfig();
    }
}
