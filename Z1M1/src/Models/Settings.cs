/*
 * Holds a typed snapshot of the generation settings behind ICommonSettings, filled from a
 * string-keyed dictionary. Every value is resolved through the supplied RNG and then unboxed to
 * bool or int, so a missing key or a different type throws.
 */
using MGX.Common;
using System.Collections.Generic;
using Z1M1.Common;

namespace Z1M1.Models
{
    public class Settings : ICommonSettings
    {
        public int RoutingMode { get; set; }
        public bool RandomizeEnemies { get; set; }
        public bool RandomizeEnemyHP { get; set; }
        public bool RandomizeEnemyDmg { get; set; }
        public int CombatDifficulty { get; set; }
        public int HintMode { get; set; }
        public int ItemAvailability { get; set; }
        public int DistroMode { get; set; }
        public bool CanGetAllItems { get; set; }
        public int HealthAfterDeath { get; set; }
        public bool UpALikeDeath { get; set; }
        public int LoseItemMode { get; set; }
        public int ContinuesMode { get; set; }
        public int MaxQuestPerArea { get; set; }
        public int MaxEquipPerArea { get; set; }
        public int ItemsInLevel9 { get; set; }
        public bool ShowExits { get; set; }
        public bool ShowItems { get; set; }
        public int GoodEffects { get; set; }
        public int EvilEffects { get; set; }

        /// <summary>
        /// The calls run in a fixed order. If resolving a value draws from rng, reordering these
        /// lines changes which values a given seed produces.
        /// </summary>
        public void Populate(RNG rng, Dictionary<string, IRandoSetting> settings)
        {
            RoutingMode = (int)settings["routing_mode"].GetFinalValue(rng);
            ItemAvailability = (int)settings["item_availability"].GetFinalValue(rng);
            DistroMode = (int)settings["distro_mode"].GetFinalValue(rng);
            CanGetAllItems = (bool)settings["can_get_all_items"].GetFinalValue(rng);
            HealthAfterDeath = (int)settings["health_after_death"].GetFinalValue(rng);
            UpALikeDeath = (bool)settings["up_a_like_death"].GetFinalValue(rng);
            // These two keys have names that differ from their properties: "death_can_take_items"
            // feeds LoseItemMode, and "limit_deaths" feeds ContinuesMode. Keep both sides in step
            // when renaming.
            LoseItemMode = (int)settings["death_can_take_items"].GetFinalValue(rng);
            ContinuesMode = (int)settings["limit_deaths"].GetFinalValue(rng);
            MaxQuestPerArea = (int)settings["quest_items_per_area"].GetFinalValue(rng);
            MaxEquipPerArea = (int)settings["equip_items_per_area"].GetFinalValue(rng);
            ItemsInLevel9 = (int)settings["items_in_9"].GetFinalValue(rng);
            // The enemy settings are read after the item settings here, even though they are
            // declared earlier in the class.
            RandomizeEnemies = (bool)settings["rand_enemies"].GetFinalValue(rng);
            RandomizeEnemyHP = (bool)settings["rand_enemy_hp"].GetFinalValue(rng);
            RandomizeEnemyDmg = (bool)settings["rand_enemy_dmg"].GetFinalValue(rng);
            CombatDifficulty = (int)settings["combat_difficulty"].GetFinalValue(rng);
            HintMode = (int)settings["hint_mode"].GetFinalValue(rng);
            // ShowExits and ShowItems come from keys ending in "_spots".
            ShowExits = (bool)settings["show_exit_spots"].GetFinalValue(rng);
            ShowItems = (bool)settings["show_item_spots"].GetFinalValue(rng);
            GoodEffects = (int)settings["good_effects"].GetFinalValue(rng);
            EvilEffects = (int)settings["evil_effects"].GetFinalValue(rng);
        }
    }
}
