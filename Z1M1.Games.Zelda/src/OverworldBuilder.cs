/*
 * Builds a random layout for an 8 by 16 grid of overworld screens. Every screen starts as brown
 * rocks. Twenty random rectangles then overwrite the outer and inner palette and terrain, and a
 * last pass gives single screens a random inner palette or terrain. Execute builds this grid and
 * then calls MakeFullMap, which returns an 88 by 256 tile array.
 */
using FenvoNix.RomEditing;
using FenvoNix.RomEditing.Zelda;
using ELLEDEX.RomStudio.Modules.Zelda;
using MGX.Common;
using Z1M1.Common;
using Z1M1.Games.Zelda.Features.OverworldBuilderModels;

namespace Z1M1.Games.Zelda
{
	class OverworldBuilder : IRandoFeature
	{
		ZeldaEditor _editor;
		RNG _rng;

		public OverworldBuilder(ZeldaEditor editor, RNG rng)
		{
			_editor = editor;
			_rng = rng;
		}

		public void Execute()
		{
			var screens = BuildScreens();
			var tiles = MakeFullMap(screens);
		}

		MapScreen[,] BuildScreens()
		{
			var screens = new MapScreen[8, 16];

			// make all rocks screens
			for (var i = 0; i < 8; i++)
			{
				for (var j = 0; j < 16; j++)
				{
					screens[i, j] = new MapScreen
					{
						OuterPalette = PaletteType.Brown,
						OuterTerrain = TerrainType.Rocks
					};
				}
			}

			// add some other screens
			for (var i = 0; i < 20; i++)
			{
				var palette = (PaletteType)_rng.GetRandomInt(0, 3);
				var terrain = (TerrainType)_rng.GetRandomInt(1, 3);
				var width = _rng.GetRandomInt(2, 7);
				var height = _rng.GetRandomInt(2, 5);
				// The bounds keep each rectangle inside the grid; for example, width 7 gives left
				// at most 8, so its last column is at most 14.
				var left = _rng.GetRandomInt(0, 15 - width);
				var top = _rng.GetRandomInt(0, 7 - height);
				var desert = false;
				// Only brown rock rectangles can become desert, and only when the extra draw comes
				// up 0.
				if (palette == PaletteType.Brown && terrain == TerrainType.Rocks)
				{
					desert = _rng.GetRandomInt(0, 4) == 0;
				}
				for (var h = 0; h < height; h++)
				{
					for (var w = 0; w < width; w++)
					{
						screens[top + h, left + w].OuterPalette = palette;
						screens[top + h, left + w].OuterTerrain = terrain;
						screens[top + h, left + w].DesertFloor = desert;
						screens[top + h, left + w].InnerPalette = palette;
						// A desert rectangle keeps its outer terrain but gets no inner terrain.
						screens[top + h, left + w].InnerTerrain = desert ? TerrainType.None : terrain;
					}
				}
			}

			// add some extra blobs

			for (var i = 0; i < 8; i++)
			{
				for (var j = 0; j < 16; j++)
				{
					var screen = screens[i, j];
					// Each screen gets its own separate draws, so these changes land on scattered
					// screens rather than rectangles.
					if (_rng.GetRandomInt(0, 8) == 0)
					{
						screen.InnerPalette = (PaletteType)_rng.GetRandomInt(0, 3);
					}
					if (_rng.GetRandomInt(0, 4) == 0)
					{
						screen.InnerTerrain = (TerrainType)_rng.GetRandomInt(0, 8);
					}
				}
			}

			return screens;
		}

		MapTile[,] MakeFullMap(MapScreen[,] screens)
		{
			// 256 columns is 16 screens times 16 tiles, and 88 rows is 8 screens times 11 tiles.
			var tiles = new MapTile[88, 256];

			for (var i = 0; i < 8; i++)
			{
				for (var j = 0; j < 16; j++)
				{
					var screen = screens[i, j];
				}
			}

			return tiles;
		}
	}
}
