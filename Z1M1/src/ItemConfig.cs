/*
 * Deserialized description of one item: which game owns it and its local name, plus how it is
 * shown, counted and priced.
 */
using Newtonsoft.Json;

namespace Z1M1
{
    internal class ItemConfig
    {
        [JsonProperty("game")]
        public string GameName;

        [JsonProperty("item")]
        public string LocalName;

        [JsonProperty("class")] 
        public string Class;

        /// <summary>
        /// An absent amt deserializes as 0.
        /// </summary>
        [JsonProperty("amt")]
        public int Amount;

        [JsonProperty("disp")]
        public string DisplayName;

        [JsonProperty("consumable")]
        public bool Consumable;

        [JsonProperty("price")]
        public int Price;
    }
}
