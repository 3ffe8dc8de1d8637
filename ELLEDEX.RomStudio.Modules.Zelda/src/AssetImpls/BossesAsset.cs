/*
 * Loads, edits and writes back a block of boss graphics tiles. The constructor takes a tile map
 * and an import definition from resources. ReadData fills the inherited tile array from a ROM
 * editor, and Import and Export convert between that array and a bitmap laid out by the import
 * definition. WriteData writes back only the tiles that the definition lists.
 */
using System.Drawing;
using ELLEDEX.RomStudio.Common.AssetBases;
using ELLEDEX.RomStudio.Common;
using System.Linq;
using ELLEDEX.RomStudio.Common.Models;
using FenvoNix.RomEditing;
using FenvoNix.RomEditing.Zelda;

namespace ELLEDEX.RomStudio.Modules.Zelda.AssetImpls
{
    public class BossesAsset : GraphicsAsset
    {
        private Color[] _templatePal;
        private ImportDef _importDef;

        public BossesAsset() : base(ResourceFactory.GetResource<TileMap>("Bosses.TileMap"))
        {
            _templatePal = new Color[] { Color.Black, PaletteColors.DarkGray, PaletteColors.LightGray, PaletteColors.White };
            _importDef = ResourceFactory.GetResource<ImportDef>("Bosses.ImportDef");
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
            // Entries that come back null are skipped, so tiles the bitmap does not supply keep
            // their earlier data. The ref argument lets the import replace the template palette.
            var tiles = TileDataClient.ImportTiles(_importDef, bitmap, ref _templatePal);

            for (int i = 0; i < tiles.Length; i++)
            {
                if (tiles[i] != null)
                {
                    _tileDataArray[i] = tiles[i];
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
            // Filtering the map's mappings by the definition's tile numbers keeps the write away
            // from map tiles that the bitmap never covers.
            var usedTiles = _importDef.ImportTiles.Select(t => t.Num);
            TileDataClient.ApplyTiles(_tileDataArray, _tileMap.TileMappings.Where(m => usedTiles.Contains(m.Num)), editor);
        }
    }
}
