/*
 * Turns a dictionary of rando settings into typed properties for the Zelda side. Populate looks up
 * each "zelda." key and resolves it with either GetFinalValue, which takes the RNG, or
 * GetCurrentValue, which does not. It casts the result to int or bool and stores it. Callers
 * construct the object, call Populate with the seed's RNG and then read the properties. Anything
 * Populate does not assign keeps its initializer or the type's default.
 */
using System.Collections.Generic;
using MGX.Common;

namespace Z1M1.Games.Zelda
{
    /// <summary>
    /// Holds every chosen option as a plain value, resolved once from the setting dictionary so
    /// later steps read fixed values.
    /// </summary>
    public class Settings
    {
        /// <summary>
        /// StartItem is the first value resolved, so it sees the RNG exactly as the caller passed
        /// it in; every later GetFinalValue call sees the RNG as left by the calls above it.
        /// </summary>
        public int StartItem { get; set; }
        /// <summary>
        /// Index into the engine's free-item table (Z1M1.StaticData.FreeZeldaItems); no setting
        /// key fills it, so it stays 0 and no free item is placed.
        /// </summary>
        public int FreeItem { get; set; }
        /// <summary>
        /// HeadStart, CapContainersAt and MinContinueHearts are filled from zelda.head_start,
        /// zelda.max_containers and zelda.min_hearts; property names and keys differ, so trace an
        /// option by its key.
        /// </summary>
        public int HeadStart { get; set; }
        public int CapContainersAt { get; set; }
        public int MinContinueHearts { get; set; }
        public bool FillAllHearts { get; set; }
        public bool FillAllBombs { get; set; }
        public bool HideStats { get; set; }
        /// <summary>
        /// MinPieces and MaxPieces hold the triforce bounds as the setting gives them, with no
        /// random draw and no check here that one is below the other.
        /// </summary>
        public int MinPieces { get; set; }
        public int MaxPieces { get; set; }
        public bool RandomizeEnemies { get; set; }
        public bool RandomizeEnemyHP { get; set; }
        public bool RandomizeEnemyDmg { get; set; }
        /// <summary>
        /// Defaults to 1 until Populate overwrites it.
        /// </summary>
        public int CombatDifficulty { get; set; } = 1;
        /// <summary>
        /// BossLevel and HarderGanon are stored as ints straight from their settings, so a setting
        /// with more than two values passes through unchanged.
        /// </summary>
        public int BossLevel { get; set; }
        public int HarderGanon { get; set; }
        public bool SecondQuestOverworld { get; set; }
        public bool MirroredOverworld { get; set; }
        /// <summary>
        /// OverworldGfxRando and DungeonGfxRando are ints while the recolor options are bools; each
        /// property keeps the type its cast in Populate produces.
        /// </summary>
        public int OverworldGfxRando { get; set; }
        /// <summary>
        /// The false initializer only shows before Populate runs, since Populate reads
        /// zelda.recolor_overworld into it.
        /// </summary>
        public bool RecolorOverworld { get; set; } = false;
        public bool ShuffleDungeons { get; set; }
        public bool ShuffleCaves { get; set; }
        public int PotionShopMode { get; set; }
        public int MaxQuestItemsInNormalShops { get; set; }
        public int MaxEquipmentInNormalShops { get; set; }
        public int MaxUpgradesInNormalShops { get; set; }
        public int NormalShopPricing { get; set; }
        public int MaxQuestItemsInPotionShops { get; set; }
        public int MaxEquipmentInPotionShops { get; set; }
        public int MaxUpgradesInPotionShops { get; set; }
        public int PotionShopPricing { get; set; }
        public bool SecondQuestDungeons { get; set; }
        /// <summary>
        /// MirroredDungeons is an int read from zelda.mirrored_dng, unlike the bool
        /// MirroredOverworld, so code testing it compares numbers rather than a flag.
        /// </summary>
        public int MirroredDungeons { get; set; }
        public int DungeonRoomShuffle { get; set; }
        public int DungeonGfxRando { get; set; }
        public bool RecolorDungeons { get; set; }
        public bool AllowLobbyEnemies { get; set; }
        public int AllowLobbyDoors { get; set; }
        public int AllowSideDoors { get; set; }
        public int AllowBackDoors { get; set; }
        /// <summary>
        /// SecondQuest is the only source for SecondQuestOverworld and SecondQuestDungeons in
        /// Populate; they can differ from it only if assigned directly afterwards.
        /// </summary>
        public bool SecondQuest { get; set; }
        public bool ShuffleZelda { get; set; }
        public bool ExcludeOPItems { get; set; }
        public int ItemsInLevel9 { get; set; }
        public int HintMode { get; set; }
        public int BubbleMode { get; set; }
        public int ProgItemsMode { get; set; }
        public int EnemySkinsRando { get; set; }
        public bool FastDungeons { get; set; }
        public bool PreventClipping { get; set; }
        public int NpcSkinRando { get; set; }
        public int DefenseCurve { get; set; }
        public int OffenseCurve { get; set; }
        /// <summary>
        /// These seven flags start false, but Populate sets each of them, so the initializers only
        /// apply to an object that was never populated.
        /// </summary>
        public bool CanRecorderWarp { get; set; } = false;
        public bool CanBlockClip { get; set; } = false;
        public bool HeartReqs { get; set; } = false;
        public bool RandoLostPaths { get; set; } = false;
        public bool RandomEnemyBomb { get; set; } = false;
        public bool RandoWeaponDmg { get; set; } = false;
        public bool RandoBombDelay { get; set; } = false;
        /// <summary>
        /// Populate sets none of these four, so after it they are still 0 or false unless a caller
        /// assigns them directly.
        /// </summary>
        public int OverworldToDungeonsCount { get; set; }
        public int OverworldToOtherCount { get; set; }
        public int AfterGamePortal { get; set; }
        public bool ReturnToOverworld { get; set; }

        /// <summary>
        /// Leaves every property at its initializer or default; Populate does the filling.
        /// </summary>
        public Settings() { }

        /// <summary>
        /// Every key listed here must be present in the dictionary, or the indexer throws
        /// KeyNotFoundException partway through and leaves the object half filled.
        /// </summary>
        public void Populate(RNG rng, Dictionary<string, IRandoSetting> settings)
        {
            // GetFinalValue takes the RNG, and each call may draw from it, so reordering these
            // lines can change the result for the same seed.
            this.StartItem = (int)settings["zelda.start_item"].GetFinalValue(rng);
            this.HeadStart = (int)settings["zelda.head_start"].GetFinalValue(rng);
            this.CapContainersAt = (int)settings["zelda.max_containers"].GetFinalValue(rng);
            this.MinContinueHearts = (int)settings["zelda.min_hearts"].GetFinalValue(rng);
            this.FillAllHearts = (bool)settings["zelda.fill_hearts"].GetFinalValue(rng);
            this.FillAllBombs = (bool)settings["zelda.fill_bombs"].GetFinalValue(rng);
            // The triforce bounds and the item curves use GetCurrentValue, which takes no RNG, so
            // they stay at the chosen value and draw nothing.
            this.MinPieces = (int)settings["zelda.triforces_min"].GetCurrentValue();
            this.MaxPieces = (int)settings["zelda.triforces_max"].GetCurrentValue();
            this.RandomizeEnemies = (bool)settings["zelda.rand_enemies"].GetFinalValue(rng);
            this.RandomizeEnemyHP = (bool)settings["zelda.rand_enemy_hp"].GetFinalValue(rng);
            this.RandomizeEnemyDmg = (bool)settings["zelda.rand_enemy_dmg"].GetFinalValue(rng);
            this.CombatDifficulty = (int)settings["zelda.combat_difficulty"].GetFinalValue(rng);
            this.BossLevel = (int)settings["zelda.boss_level"].GetFinalValue(rng);
            this.HarderGanon= (int)settings["zelda.harder_ganon"].GetFinalValue(rng);
            this.HideStats = (bool)settings["zelda.hide_stats"].GetFinalValue(rng);
            this.SecondQuest = (bool)settings["zelda.second_quest"].GetFinalValue(rng);
            // The overworld and dungeon quest flags have no keys of their own and always follow
            // SecondQuest.
            this.SecondQuestOverworld = SecondQuest;
            this.SecondQuestDungeons = SecondQuest;
            this.MirroredOverworld = (bool)settings["zelda.mirrored"].GetFinalValue(rng);
            this.MirroredDungeons = (int)settings["zelda.mirrored_dng"].GetFinalValue(rng);
            this.DungeonRoomShuffle = (int)settings["zelda.dungeon_rando"].GetFinalValue(rng);
            this.ShuffleDungeons = (bool)settings["zelda.shuffle_dungeons"].GetFinalValue(rng);
            this.ShuffleCaves = (bool)settings["zelda.shuffle_caves"].GetFinalValue(rng);
            this.PotionShopMode = (int)settings["zelda.potion_shop_mode"].GetFinalValue(rng);
            this.RecolorOverworld = (bool)settings["zelda.recolor_overworld"].GetFinalValue(rng);
            this.RecolorDungeons = (bool)settings["zelda.recolor_dungeons"].GetFinalValue(rng);
            this.OverworldGfxRando = (int)settings["zelda.gfx_rando_over"].GetFinalValue(rng);
            this.DungeonGfxRando = (int)settings["zelda.gfx_rando_dngn"].GetFinalValue(rng);
            this.AllowLobbyEnemies = (bool)settings["zelda.allow_lobby_enemies"].GetFinalValue(rng);
            // The door options are read in side, back, lobby order, which differs from their
            // declaration order; only this read order affects which random numbers each gets.
            this.AllowSideDoors = (int)settings["zelda.allow_side_doors"].GetFinalValue(rng);
            this.AllowBackDoors = (int)settings["zelda.allow_back_doors"].GetFinalValue(rng);
            this.AllowLobbyDoors = (int)settings["zelda.allow_lobby_doors"].GetFinalValue(rng);
            // The eight shop values come in two groups of four, normal shops then potion shops,
            // each read as quest items, equipment, upgrades and pricing.
            this.MaxQuestItemsInNormalShops = (int)settings["zelda.normal_shop_quest_items"].GetFinalValue(rng);
            this.MaxEquipmentInNormalShops = (int)settings["zelda.normal_shop_equipment"].GetFinalValue(rng);
            this.MaxUpgradesInNormalShops = (int)settings["zelda.normal_shop_upgrades"].GetFinalValue(rng);
            this.NormalShopPricing = (int)settings["zelda.normal_shop_pricing"].GetFinalValue(rng);
            this.MaxQuestItemsInPotionShops = (int)settings["zelda.potion_shop_quest_items"].GetFinalValue(rng);
            this.MaxEquipmentInPotionShops = (int)settings["zelda.potion_shop_equipment"].GetFinalValue(rng);
            this.MaxUpgradesInPotionShops = (int)settings["zelda.potion_shop_upgrades"].GetFinalValue(rng);
            this.PotionShopPricing = (int)settings["zelda.potion_shop_pricing"].GetFinalValue(rng);
            // Like the triforce bounds, the defense and offense curves take the value as set, so
            // they consume no random numbers and do not shift the draws for the settings after
            // them.
            this.DefenseCurve = (int)settings["zelda.when_defense_items"].GetCurrentValue();
            this.OffenseCurve = (int)settings["zelda.when_offense_items"].GetCurrentValue();
            // These options come back as ints, and only the value 1 turns the flag on, so any
            // other value reads as false.
            this.CanRecorderWarp = 1 == (int)settings["zelda.can_recorderwarp"].GetFinalValue(rng);
            this.CanBlockClip = 1 == (int)settings["zelda.can_blockclip"].GetFinalValue(rng);
            this.ExcludeOPItems = (bool)settings["zelda.exclude_op_items"].GetFinalValue(rng);
            // ItemsInLevel9 is read as an int with no range check here.
            this.ItemsInLevel9 = (int)settings["zelda.items_in_9"].GetFinalValue(rng);
            this.HintMode = (int)settings["zelda.hint_mode"].GetFinalValue(rng);
            this.EnemySkinsRando = (int)settings["zelda.enemy_skin_rando"].GetFinalValue(rng);
            this.FastDungeons = (bool)settings["zelda.fast_dungeons"].GetFinalValue(rng);
            this.PreventClipping = (bool)settings["zelda.prevent_clips"].GetFinalValue(rng);
            // ProgItemsMode and BubbleMode are read in the reverse of their declaration order; the
            // read order decides which random numbers each gets.
            this.ProgItemsMode = (int)settings["zelda.prog_items"].GetFinalValue(rng);
            this.BubbleMode = (int)settings["zelda.bubble_mode"].GetFinalValue(rng);
            this.NpcSkinRando = (int)settings["zelda.rando_npc_sprites"].GetFinalValue(rng);
            this.HeartReqs = (bool)settings["zelda.heart_reqs"].GetFinalValue(rng);
            this.RandoLostPaths = (bool)settings["zelda.rando_paths"].GetFinalValue(rng);
            this.RandomEnemyBomb = (bool)settings["zelda.bomb_enemy"].GetFinalValue(rng);
            this.RandoWeaponDmg = (bool)settings["zelda.rando_weap_dmg"].GetFinalValue(rng);
            // RandoBombDelay is the last value resolved, so a setting read after it leaves every
            // earlier value for a seed unchanged, while one inserted above shifts all later draws.
            this.RandoBombDelay = (bool)settings["zelda.rando_bomb_delay"].GetFinalValue(rng);
        }
    }
}
