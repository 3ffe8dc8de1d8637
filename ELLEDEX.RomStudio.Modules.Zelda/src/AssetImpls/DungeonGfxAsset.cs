/*
 * Moves dungeon tile graphics between the ROM, a bitmap the user edits, and the tile array held by
 * the base class. The tile map and the import layout are loaded by name from resources. The
 * four-shade gray template palette describes the bitmap's colors. Import merges the tiles decoded
 * from a bitmap, and Export draws the current tiles. WriteData writes back only the tiles the
 * layout covers, then sets fixed tile numbers in two door mapping entries.
 */
using System.Linq;
using System.Drawing;
using ELLEDEX.RomStudio.Common.AssetBases;
using ELLEDEX.RomStudio.Common.Models;
using ELLEDEX.RomStudio.Common;
using FenvoNix.RomEditing.Zelda;
using FenvoNix.RomEditing;

namespace ELLEDEX.RomStudio.Modules.Zelda.AssetImpls
{
	public class DungeonGfxAsset : GraphicsAsset
	{
		private Color[] _templatePal;
		private ImportDef _importDef;

		public DungeonGfxAsset()
			: base(ResourceFactory.GetResource<TileMap>("DungeonGfx.TileMap"))
		{ 
			_templatePal = new Color[4];
			_templatePal[0] = Color.Black;
			_templatePal[1] = PaletteColors.DarkGray;
			_templatePal[2] = PaletteColors.LightGray;
			_templatePal[3] = PaletteColors.White;

			_importDef = ResourceFactory.GetResource<ImportDef>("DungeonGfx.ImportDef");
		}

		public override IRomEditor CreateEditor()
		{
			return new ZeldaEditor();
		}

		public override Size GetTemplateSize()
		{
			return _importDef.GetBitmapSize();
		}

		public override Color[] GetTemplatePalette()
		{
			return _templatePal;
		}

		public override void Import(Bitmap bitmap)
		{
			// The palette is passed by ref, so ImportTiles may replace _templatePal. Later Export
			// and GetTemplatePalette calls then use the replaced palette.
			var newTiles = TileDataClient.ImportTiles(_importDef, bitmap, ref _templatePal);
			// A null entry keeps the tile already held at that index.
			for (int i = 0; i < newTiles.Length; i++)
				if (newTiles[i] != null)
					_tileDataArray[i] = newTiles[i];
		}

		public override Bitmap Export()
		{
			return _importDef.CreateBitmap(_tileDataArray, _templatePal, false);
		}

		public override void ReadData(IRomEditor editor)
		{
			DoReadTiles(_tileMap, editor);
		}

		public override void WriteData(IRomEditor editor)
		{
			// Only mappings whose Num appears among the layout's tiles are applied. Other mappings
			// in the tile map are not passed to ApplyTiles.
			var usedTiles = _importDef.ImportTiles.Select(t => t.Num);
			TileDataClient.ApplyTiles(_tileDataArray, _tileMap.TileMappings.Where(m => usedTiles.Contains(m.Num)), editor);

			//Directional Door Tile mappings:
			var doorMappings = (editor as ZeldaEditor).GetDungeonDoorTileMappings();
			// Sets four positions in entry [0,2] to tiles 0x40-0x43. The lines after it set four
			// positions in entry [2,2] to 0x44-0x47.
			var doorOU = doorMappings[0, 2];
			doorOU[1] = 0x40;
			doorOU[6] = 0x41;
			doorOU[3] = 0x42;
			doorOU[8] = 0x43;
			var doorOL = doorMappings[2, 2];
			doorOL[3] = 0x44;
			doorOL[4] = 0x45;
			doorOL[6] = 0x46;
			doorOL[7] = 0x47;
		}
	}
}
