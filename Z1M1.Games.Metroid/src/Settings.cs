/*
 * Holds the Metroid settings as plain properties that Populate fills from a dictionary keyed
 * "metroid.*". Most values come from GetFinalValue, which is handed the shared rng. A few come
 * from GetCurrentValue, which takes no rng. Every call passes the same rng in the fixed order
 * written, so moving or adding a call changes the sequence the rng is given. A Settings that is
 * never populated keeps each property's default: false, 0, or 1 for CombatDifficulty.
 */
using MGX.Common;
using System.Collections.Generic;

namespace Z1M1.Games.Metroid {
	public class Settings {

		/// <summary>
		/// Set from "metroid.start_item"; FreeItem reads this same value rather than keeping its
		/// own.
		/// </summary>
		public int StartItem { get; set; }
		/// <summary>
		/// The start item is given as the free item: an index into Z1M1.StaticData.FreeMetroidItems.
		/// </summary>
		public int FreeItem => StartItem;
		public int HeadStart { get; set; }
		public int CapTanksAt { get; set; }
		public int MinContinueEnergy { get; set; }
		public bool FillAllEnergy { get; set; }
		public bool FillAllMissiles { get; set; }
		
		/// <summary>
		/// The totem range is read with GetCurrentValue, so it is the stored value and is never
		/// drawn with the rng. Nothing here checks that MinTotems is at most MaxTotems.
		/// </summary>
		public int MinTotems { get; set; }
		public int MaxTotems { get; set; }
		
		public bool RandomizeEnemies { get; set; }
		public bool RandomizeEnemyHP { get; set; }
		public bool RandomizeEnemyDmg { get; set; }
		public int EnemySkinsRando { get; set; }
		public int BossLevel { get; set; }
		public int HarderBrain { get; set; }
		
		public int RoomShuffle { get; set; }
		public bool Mirrored { get; set; }
		public bool RandomizeEscapePlatforms { get; set; }
		public bool RecolorZebes { get; set; }
		public int WorldGfxRando { get; set; }
		public bool RelocateTourianBridge { get; set; }
		
		public bool ShuffleElevators { get; set; }
		public int AllowPortalDoors { get; set; }
		public int AllowElevatorsUp { get; set; }
		public int AllowElevatorsDown { get; set; }
		
		public bool FastScrolling { get; set; }
		public int LavaJumping { get; set; }
		public int HarderLava { get; set; }
		public bool IceBeamDamage { get; set; }
		public bool RemoveCannons { get; set; }
		
		public bool KeepDoorsOpen { get; set; }
		public bool HideStats { get; set; }
		public int CombatDifficulty { get; set; } = 1;
		
		public int DefenseCurve { get; set; }
		public int OffenseCurve { get; set; }
		
		public int CanBombJump { get; set; }
		public int CanIceClimb { get; set; }
		public int CanWallClimbUp { get; set; }
		public int CanWallClimbDown { get; set; }
		
		public bool RandomizeEscapeTimer { get; set; }
		public bool RandomBlockRespawn { get; set; }
		public bool RandoMissileDoors { get; set; }
		public bool RandomizeBombDelay { get; set; }
		
		/// <summary>
		/// Populate never sets these three, so they keep false, 0 and false unless other code
		/// assigns them.
		/// </summary>
		public bool FullyConnectZebes { get; set; }
		public int AfterGamePortal { get; set; }
		public bool ReturnToBrinstar { get; set; }

		/// <summary>
		/// Every key must exist in settings, or the indexer throws KeyNotFoundException partway
		/// through and leaves earlier properties already set.
		/// </summary>
		public void Populate(RNG rng, Dictionary<string, IRandoSetting> settings) {
			// Starting Items
			StartItem = (int)settings["metroid.start_item"].GetFinalValue(rng);
			// Each cast unboxes the object returned by the setting. A setting whose value is boxed
			// as another type, such as a long where int is expected, throws InvalidCastException
			// here and leaves the earlier properties already assigned.
			HeadStart = (int)settings["metroid.head_start"].GetFinalValue(rng);
			CapTanksAt = (int)settings["metroid.max_tanks"].GetFinalValue(rng);
			MinContinueEnergy = (int)settings["metroid.min_energy"].GetFinalValue(rng);
			FillAllEnergy = (bool)settings["metroid.fill_energy"].GetFinalValue(rng);
			FillAllMissiles = (bool)settings["metroid.fill_missiles"].GetFinalValue(rng);
			// Totem Stuff
			MinTotems = (int)settings["metroid.totems_min"].GetCurrentValue();
			// Totems, defense and offense curves, and the four trick flags are the only values
			// read with GetCurrentValue. They take the setting's stored choice, and the rng is not
			// passed to them.
			MaxTotems = (int)settings["metroid.totems_max"].GetCurrentValue();
			// Enemies
			RandomizeEnemies = (bool)settings["metroid.rand_enemies"].GetFinalValue(rng);
			RandomizeEnemyHP = (bool)settings["metroid.rand_enemy_hp"].GetFinalValue(rng);
			RandomizeEnemyDmg = (bool)settings["metroid.rand_enemy_dmg"].GetFinalValue(rng);
			EnemySkinsRando = (int)settings["metroid.enemy_skin_rando"].GetFinalValue(rng);
			// Overwrites the default of 1 set on the property, so that default only holds for a
			// Settings that is never populated.
			CombatDifficulty = (int)settings["metroid.combat_difficulty"].GetFinalValue(rng);
			BossLevel = (int)settings["metroid.boss_level"].GetFinalValue(rng);
			HarderBrain = (int)settings["metroid.harder_brain"].GetFinalValue(rng);
			// Obstacles
			RoomShuffle = (int)settings["metroid.shuffle_rooms"].GetFinalValue(rng);
			Mirrored = (bool)settings["metroid.mirrored"].GetFinalValue(rng);
			RandomizeEscapePlatforms = (bool)settings["metroid.rando_escape_plats"].GetFinalValue(rng);
			RecolorZebes = (bool)settings["metroid.recolor_zebes"].GetFinalValue(rng);
			WorldGfxRando = (int)settings["metroid.graphics_rando"].GetFinalValue(rng);
			RelocateTourianBridge = (bool)settings["metroid.shuffle_bridge_room"].GetFinalValue(rng);
			// Elevators
			ShuffleElevators = (bool)settings["metroid.shuffle_elev_dests"].GetFinalValue(rng);
			AllowPortalDoors = (int)settings["metroid.allow_portal_doors"].GetFinalValue(rng);
			AllowElevatorsUp = (int)settings["metroid.allow_elevators_up"].GetFinalValue(rng);
			AllowElevatorsDown = (int)settings["metroid.allow_elevators_down"].GetFinalValue(rng);
			// Difficulty
			DefenseCurve = (int)settings["metroid.when_defense_items"].GetCurrentValue();
			// The curve and trick values read here come from GetCurrentValue like the totem range,
			// so these eight values are identical for any rng given to Populate.
			OffenseCurve = (int)settings["metroid.when_offense_items"].GetCurrentValue();
			CanBombJump = (int)settings["metroid.can_bombjump"].GetCurrentValue();
			CanIceClimb = (int)settings["metroid.can_iceclimb"].GetCurrentValue();
			CanWallClimbUp = (int)settings["metroid.can_wallclimbup"].GetCurrentValue();
			CanWallClimbDown = (int)settings["metroid.can_wallclimbdown"].GetCurrentValue();
			// QoL/Hardship
			FastScrolling = (bool)settings["metroid.fast_scrolling"].GetFinalValue(rng);
			LavaJumping = (int)settings["metroid.lava_jumping"].GetFinalValue(rng);
			HarderLava = (int)settings["metroid.harder_lava"].GetFinalValue(rng);
			IceBeamDamage = (bool)settings["metroid.ice_beam_damage"].GetFinalValue(rng);
			RemoveCannons = (bool)settings["metroid.disable_cannons"].GetFinalValue(rng);
			// QoL
			KeepDoorsOpen = (bool)settings["metroid.keep_doors_open"].GetFinalValue(rng);
			HideStats = (bool)settings["metroid.hide_stats"].GetFinalValue(rng);
			// Arcade
			RandomizeEscapeTimer = (bool)settings["metroid.rando_escape_timer"].GetFinalValue(rng);
			RandomBlockRespawn = (bool)settings["metroid.rando_block_time"].GetFinalValue(rng);
			RandoMissileDoors = (bool)settings["metroid.rando_missile_doors"].GetFinalValue(rng);
			RandomizeBombDelay = (bool)settings["metroid.rando_bombs_delay"].GetFinalValue(rng);
		}
	}
}
