/*
 * Edits the enemy tile graphics as a bitmap in the same way as the other tile assets. Tiles are
 * read from the ROM through the tile map and converted to and from a bitmap through the import
 * definition. WriteData writes back only the tiles the import definition names.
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
	public class EnemiesAsset : GraphicsAsset
	{
		private Color[] _templatePal;
		private ImportDef _importDef;

		public EnemiesAsset()
			: base(ResourceFactory.GetResource<TileMap>("Enemies.TileMap"))
		{
			// Black, dark gray, light gray, white. The order sets which bitmap shade becomes which
			// tile color index.
			_templatePal = new Color[]
			{
				Color.Black,
				Color.FromArgb(85, 85, 85),
				Color.FromArgb(170, 170, 170),
				Color.FromArgb(255, 255, 255)
			};

			_importDef = ResourceFactory.GetResource<ImportDef>("Enemies.ImportDef");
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
			// The palette goes in by ref and may be changed by the import. A null result leaves
			// the existing tile data at that index untouched.
			TileData[] importedTiles = TileDataClient.ImportTiles(_importDef, bitmap, ref _templatePal);
			for (int i = 0; i < importedTiles.Length; i++)
			{
				if (importedTiles[i] != null)
				{
					_tileDataArray[i] = importedTiles[i];
				}
			}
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
			// usedTiles is a lazy query, re-run for each Contains. It limits the write to mappings
			// whose Num the import definition lists.
			IEnumerable<int> usedTiles = _importDef.ImportTiles.Select(t => t.Num);
			TileDataClient.ApplyTiles(_tileDataArray, _tileMap.TileMappings.Where(m => usedTiles.Contains(m.Num)), editor);
		}
	}
}
