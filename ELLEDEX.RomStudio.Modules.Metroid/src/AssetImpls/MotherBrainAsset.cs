/*
 * Edits the tile graphics for this asset through a tile map and an import definition, like the
 * other tile assets. Import also swaps the third and fourth template colors and then calls
 * SwapColors on the same indices. Every write adds a fixed one-byte patch after the tiles.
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
	public class MotherBrainAsset : GraphicsAsset
	{
		private Color[] _templatePal;
		private ImportDef _importDef;

		public MotherBrainAsset()
			: base(ResourceFactory.GetResource<TileMap>("MotherBrain.TileMap"))
		{
			_templatePal = new Color[]
			{
				Color.Black,
				Color.FromArgb(85, 85, 85),
				Color.FromArgb(170, 170, 170),
				Color.FromArgb(255, 255, 255)
			};

			_importDef = ResourceFactory.GetResource<ImportDef>("MotherBrain.ImportDef");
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
			// Null entries mean the bitmap gave no tile for that index, so the loaded tile is
			// kept.
			for (int i = 0; i < importedTiles.Length; i++)
			{
				if (importedTiles[i] != null)
				{
					_tileDataArray[i] = importedTiles[i];
				}
			}

			// Swaps palette entries 2 and 3 after import. For example, light gray (170) moves to
			// index 3 and white to index 2. SwapColors is then given the same pair.
			Color c = _templatePal[3];
			_templatePal[3] = _templatePal[2];
			_templatePal[2] = c;
			SwapColors(2, 3);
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
			// Writes only the mappings whose Num the import definition lists.
			IEnumerable<int> usedTiles = _importDef.ImportTiles.Select(t => t.Num);
			TileDataClient.ApplyTiles(_tileDataArray, _tileMap.TileMappings.Where(m => usedTiles.Contains(m.Num)), editor);
			// Each write also queues 0xFF at 59029 through the editor, whatever the tiles contain.
			editor.AddCustomPatch(59029, new byte[] { 0xFF });
		}
	}
}
