/*
 * Edits these tile graphics as a bitmap and writes each tile to two places in the ROM. The
 * constructor builds a second map, _tileMapSuitless, by cloning every set-0 mapping with Set
 * changed to 27. ReadData reads through the main map only. WriteData sends the same tile data
 * through both maps, so the set-0 and set-27 copies stay identical. Import swaps palette entries 1
 * and 3 after loading.
 */
using FenvoNix.RomEditing;
using FenvoNix.RomEditing.Metroid;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using ELLEDEX.RomStudio.Common;
using ELLEDEX.RomStudio.Common.Models;
using ELLEDEX.RomStudio.Common.AssetBases;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using ELLEDEX.RomStudio.Modules.Metroid.Dialogs;

namespace ELLEDEX.RomStudio.Modules.Metroid.AssetImpls
{
	public class ZebesGfxAsset : GraphicsAsset
	{
		private Color[] _templatePal;
		private ImportDef _importDef;
		protected TileMap _tileMapSuitless;

		public ZebesGfxAsset()
			: base(ResourceFactory.GetResource<TileMap>("ZebesGfx.TileMap"))
		{
			// The order differs from the other assets: white is index 1 and dark gray is index 3.
			_templatePal = new Color[]
			{
				Color.Black,
				Color.FromArgb(255, 255, 255),
				Color.FromArgb(170, 170, 170),
				Color.FromArgb(85, 85, 85)
			};

			_importDef = ResourceFactory.GetResource<ImportDef>("ZebesGfx.ImportDef");

			_tileMapSuitless = new TileMap();

			// Only mappings in set 0 are copied. A mapping in any other set gets no set-27 twin.
			foreach (TileMapping m in _tileMap.TileMappings)
			{
				if (m.Set == 0)
				{
					TileMapping s = m.Clone();
					s.Set = 27;
					_tileMapSuitless.TileMappings.Add(s);
				}
			}
		}

		public override IRomEditor CreateEditor()
		{
			return new MetroidEditor();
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
			TileData[] importedTiles = TileDataClient.ImportTiles(_importDef, bitmap, ref _templatePal);
			for (int i = 0; i < importedTiles.Length; i++)
			{
				if (importedTiles[i] != null)
				{
					_tileDataArray[i] = importedTiles[i];
				}
			}

			// Exchanges entries 1 and 3, for example white and dark gray, then passes the same
			// pair to SwapColors.
			Color c = _templatePal[1];
			_templatePal[1] = _templatePal[3];
			_templatePal[3] = c;
			SwapColors(1, 3);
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
			IEnumerable<int> usedTiles = _importDef.ImportTiles.Select(t => t.Num);
			TileDataClient.ApplyTiles(_tileDataArray, _tileMap.TileMappings.Where(m => usedTiles.Contains(m.Num)), editor);
			// The same tile array is applied a second time through the set-27 clones, filtered by
			// the same Num list.
			TileDataClient.ApplyTiles(_tileDataArray, _tileMapSuitless.TileMappings.Where(m => usedTiles.Contains(m.Num)), editor);
		}
	}
}
