/*
 * Shuffles the enemy groups among the rooms of each dungeon level. For each of levels 1 to 9, it
 * picks the layout and room set, gathers the eligible rooms of that level and copies their groups
 * into a pool. It then fills the rooms in random order with groups drawn from the pool, rejecting
 * groups that don't suit a room's screen. If a room stays unfilled past its retry budget, the
 * level is put back as it was and the whole level is tried again.
 */
using System.Collections.Generic;
using System.Linq;
using Z1M1.Common;
using FenvoNix.RomEditing.Zelda.Models;
using MGX.Common;
using FenvoNix.RomEditing.Zelda;

namespace Z1M1.Games.Zelda
{
	class DungeonEnemyRando : IRandoFeature
	{
		ZeldaEditor _editor;
		RNG _rng;
		string[][] _dungeonLayouts;
		bool _secondQuest;
		bool _enemiesInLobby;

		static byte[] ExcludedSingles = { 54, 55, 62 }; // exclude peahats and blue goblins
		static byte[] ExcludedCombos = { 11, 12, 13, 14, 15, 16, 17, 18 }; // exclude blue/red aquamentus, vire
		static byte[] ExcludedScreens = { 32 }; // skip mario / trigger combo room
		/// <summary>
		/// Screens allowed for the combo codes 9, 10, 45, 46, 54 and 55 in the check further down.
		/// </summary>
		static byte[] GoodSpikeScreens = { 0, 1, 2, 3, 4, 5, 6, 10, 12, 13, 14, 15, 17, 19, 22, 23, 24, 25, 26, 27, 29, 30, 31, 33, 34, 35, 36, 37, 38, 39 };
		/// <summary>
		/// Screens allowed for combo codes 2 to 5.
		/// </summary>
		static byte[] GoodGleeokScreens = { 0,		 2, 3, 4, 5,				    27, 29, 30, 31, 33,		 35, 36, 37, 38 };
		/// <summary>
		/// Only checked for level 9, against single codes 58 and 59.
		/// </summary>
		static byte[] GoodLanmolaScreens = { 0,		10,										   26, 			   30, 34, 35, 36, 37, 38 };
		static byte[] GoodTenRupeeScreens = { 0, 1, 2, 3, 4, 5, 6,  8,10,					      17, 19,						  27, 29,			  34, 36, 37, 38 }; // level 1 ten rupee screens
		static byte[] BadDodongoScreens = { 11, 18, 20, 23 }; // eg screens with very long and skoal roads

		public DungeonEnemyRando(ZeldaEditor editor, RNG rng, string[][] dungeonLayouts, bool secondQuest, bool enemiesInLobby)
		{
			_editor = editor;
			_rng = rng;
			_dungeonLayouts = dungeonLayouts;
			_secondQuest = secondQuest;
			_enemiesInLobby = enemiesInLobby;
		}

		public void Execute()
		{
			RandomizeDungeonEnemies(_editor.GetDungeonRooms());
		}

		void RandomizeDungeonEnemies(BaseDungeonRoom[][,] roomSets)
		{
			for (int lvl = 1; lvl <= 9; lvl++)
			{
				// Gives '1' to '9', the characters that mark a level's cells in the layout
				// strings.
				char levelChar = (char)(48 + lvl);
				// Levels 1 to 6 share the first layout and room set, and 7 to 9 the second;
				// second-quest sets sit two slots further on, at 2 and 3.
				string[] layout = (lvl < 7) ? _dungeonLayouts[0] : _dungeonLayouts[1];
				int setNum = (lvl < 7) ? 0 : 1;

				if (_secondQuest)
				{
					setNum += 2;
				}

				bool placed = false;
				// Repeats the whole level until one pass places a group in every room.
				while (!placed) {
					placed = RandomizeDungeonEnemiesForLevel(levelChar, layout, roomSets[setNum]);
				}
			}
		}

		bool RandomizeDungeonEnemiesForLevel(char level, string[] layout, BaseDungeonRoom[,] rooms)
		{
			// level - 49 maps '1' to index 0.
			var info = (_secondQuest) ? _editor.GetSecondQuestDungeonInfo()[level - 49] : _editor.GetDungeonData()[level - 49].DungeonInfo;
			var enemized = new List<DungeonRoom>();
			var enemies = new List<DungeonRoom>();
			for (int y = 0; y < 8; y++)
			{
				var row = layout[y];
				for (int x = 0; x < 16; x++)
				{
					if (row[x] != level) { continue; }
					if (!(rooms[y, x] is DungeonRoom room)) { continue; }
					if (ExcludedScreens.Contains(room.ScreenNum)) { continue; }
					// 16 * y + x is the same room index as AbstractLocation.Offset, so it can be
					// compared with the entrance and boss room numbers.
					if (info.EntranceRoom == 16 * y + x && !_enemiesInLobby) { continue; }
					if (info.BossRoom == 16 * y + x) { continue; }

					if (room.EnemyMode == 0 && ExcludedSingles.Contains(room.EnemyCode)) { continue; }
					if (room.EnemyMode == 1 && ExcludedCombos.Contains(room.EnemyCode)) { continue; }

					enemized.Add(room);

					// A copy, so the pool keeps each group's values after the rooms themselves are
					// overwritten.
					var enemy = new DungeonRoom
					{
						EnemyMode = room.EnemyMode,
						EnemyCode = room.EnemyCode,
						EnemyQuant = room.EnemyQuant
					};
					enemies.Add(enemy);
				}
			}

			// Each room's own group and behaviour, put back when placement gets stuck, so that the
			// retry draws from the level as it was.
			var originals = enemized.Select((room, i) => (room, enemies[i], room.Behavior)).ToList();

			// Fills the rooms in random order; the groups drawn in a room never change their
			// order.
			_rng.ShuffleList(enemized);

			foreach (var room in enemized)
			{
				DungeonRoom replacement = null;
				bool invalid = true;
				int retries = 0;
				while (invalid)
				{
					retries++;
					// Draws only from groups not yet placed; the pool starts with one group per
					// room and loses one per room, so it is never empty when drawn from.
					replacement = _rng.GetRandomElement(enemies);

					invalid = false;

					if (replacement.EnemyMode == 0 && replacement.EnemyCode == 53) // ten rupee
					{
						if (!GoodTenRupeeScreens.Contains(room.ScreenNum))
						{
							invalid = true;
						}
					}

					if (replacement.EnemyMode == 0)
					{
						if (replacement.EnemyCode == 49 || replacement.EnemyCode == 50) // dodongo, blue dodongo
						{
							if (BadDodongoScreens.Contains(room.ScreenNum))
							{
								invalid = true;
							}
						}
					}

					if (replacement.EnemyMode == 1)
					{
						if (replacement.EnemyCode == 2 || replacement.EnemyCode == 3 || replacement.EnemyCode == 4 || replacement.EnemyCode == 5) // gleeok -4,2 or -3,2 x 2
						{
							if (!GoodGleeokScreens.Contains(room.ScreenNum))
							{
								invalid = true;
							}
						}
					}


					if (level == '9')
					{
						if (replacement.EnemyMode == 0)
						{
							if (replacement.EnemyCode == 58 || replacement.EnemyCode == 59) // lanmola / blue lanmola
							{
								if (!GoodLanmolaScreens.Contains(room.ScreenNum))
								{
									invalid = true;
								}
							}
						}
					}

					if (replacement.EnemyMode == 1)
					{
						if (replacement.EnemyCode == 9 || replacement.EnemyCode == 10
							|| replacement.EnemyCode == 45 || replacement.EnemyCode == 46 // nipper combo
							|| replacement.EnemyCode == 54 || replacement.EnemyCode == 55) // two goblins
						{
							if (!GoodSpikeScreens.Contains(room.ScreenNum))
							{
								invalid = true;
							}
						}
					}

					// The budget scales with the pool left: with 4 groups remaining, the 21st draw
					// that is still invalid gives up on the whole level.
					if (invalid && retries > 5 * enemies.Count)
					{
						// put the level back as it was and try again
						foreach (var (target, group, behavior) in originals)
						{
							target.EnemyMode = group.EnemyMode;
							target.EnemyCode = group.EnemyCode;
							target.EnemyQuant = group.EnemyQuant;
							// Behavior is restored too, because the assignment below may have
							// cleared it in rooms already filled.
							target.Behavior = behavior;
						}
						return false;
					}
				}

				room.EnemyMode = replacement.EnemyMode;
				room.EnemyCode = replacement.EnemyCode;
				room.EnemyQuant = replacement.EnemyQuant;

				if (room.Behavior == 2) { room.Behavior = 0; /* turn off boss behaviors */}
				// Removing the drawn group keeps each original group to a single room.
				enemies.Remove(replacement);
			}

			// Only reached once every eligible room has a group.
			return true;
		}
	}
}
