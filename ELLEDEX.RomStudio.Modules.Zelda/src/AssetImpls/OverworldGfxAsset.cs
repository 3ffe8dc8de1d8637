/*
 * Moves overworld tile graphics between the ROM, an editable bitmap, and the base class's tile
 * array. The tile map and import layout come from named resources, and the bitmap uses a
 * four-shade gray template palette. Import keeps existing tiles wherever the importer returns
 * null, and Export redraws the current tiles. WriteData writes only the tiles the layout covers,
 * then stores fixed values in three overworld tile code slots.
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
	public class OverworldGfxAsset : GraphicsAsset
	{
		private Color[] _templatePal;
		private ImportDef _importDef;

		public OverworldGfxAsset()
			: base(ResourceFactory.GetResource<TileMap>("OverworldGfx.TileMap"))
		{
			_templatePal = new Color[4];
			_templatePal[0] = Color.Black;
			_templatePal[1] = PaletteColors.DarkGray;
			_templatePal[2] = PaletteColors.LightGray;
			_templatePal[3] = PaletteColors.White;

			_importDef = ResourceFactory.GetResource<ImportDef>("OverworldGfx.ImportDef");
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
			// The palette is passed by ref, so the importer may swap in a new palette, and later
			// exports use it.
			var newTiles = TileDataClient.ImportTiles(_importDef, bitmap, ref _templatePal);
			// Null entries leave the earlier tile in place.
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
			var usedTiles = _importDef.ImportTiles.Select(t => t.Num);
			// Only mappings whose Num is listed in the import layout are passed on to ApplyTiles.
			TileDataClient.ApplyTiles(_tileDataArray, _tileMap.TileMappings.Where(m => usedTiles.Contains(m.Num)), editor);

			//Additional stuff:
			var tileCodes = (editor as ZeldaEditor).GetOverworldTileCodes();
			// Stores fixed values at indexes 0x1E, 0x23 and 0x25 of the array returned by
			// GetOverworldTileCodes.
			tileCodes[0x1E] = 0x50;
			tileCodes[0x23] = 0x54;
			tileCodes[0x25] = 0x58;
		}
	}
}
