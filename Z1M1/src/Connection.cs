/*
 * Holds one JSON-deserialized link from a named exit in one game to a named entrance in another.
 */
using Newtonsoft.Json;

namespace Z1M1
{
    internal class Connection
    {
        [JsonProperty("source_game")]
        public string SourceGame;

        [JsonProperty("source_exit")]
        public string SourceExit;

        [JsonProperty("target_game")]
        public string TargetGame;

        [JsonProperty("target_entr")]
        public string TargetEntrance;
    }
}
