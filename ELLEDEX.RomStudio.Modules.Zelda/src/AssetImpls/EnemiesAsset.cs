/*
 * Reads enemy tiles from the image through the enemy tile map and round-trips them through a
 * bitmap laid out by the import definition. ReadData fills the tile array, Import merges supplied
 * tiles into it and may replace the template palette, and Export draws with that palette. Reading
 * first means tiles a bitmap leaves out keep the image's data.
 */
using System;
using System.Drawing;
using ELLEDEX.RomStudio.Common.AssetBases;
using ELLEDEX.RomStudio.Common;
using System.Linq;
using ELLEDEX.RomStudio.Common.Models;
using FenvoNix.RomEditing;
using FenvoNix.RomEditing.Zelda;

namespace ELLEDEX.RomStudio.Modules.Zelda.AssetImpls
{
    /// <summary>
    /// Same flow as the boss asset, built on the enemy tile map and import definition.
    /// </summary>
    public class EnemiesAsset : GraphicsAsset
    {
        /// <summary>
        /// Passed by ref to the tile import, so an import can replace these colours for later
        /// exports.
        /// </summary>
        private Color[] _templatePal;
        private ImportDef _importDef;

        public EnemiesAsset() : base(ResourceFactory.GetResource<TileMap>("Enemies.TileMap"))
        {
            _templatePal = new Color[] { Color.Black, PaletteColors.DarkGray, PaletteColors.LightGray, PaletteColors.White };
            _importDef = ResourceFactory.GetResource<ImportDef>("Enemies.ImportDef");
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
            var tiles = TileDataClient.ImportTiles(_importDef, bitmap, ref _templatePal);

            for (int i = 0; i < tiles.Length; i++)
            {
                // Null marks a tile the bitmap did not supply; skipping it keeps the current tile.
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

        /// <summary>
        /// Writes back only the mappings listed in the import definition, leaving other tiles in
        /// the image untouched.
        /// </summary>
        public override void WriteData(IRomEditor editor)
        {
            // This query is deferred, so it is enumerated again for each mapping that Contains
            // tests.
            var usedTiles = _importDef.ImportTiles.Select(t => t.Num);
            TileDataClient.ApplyTiles(_tileDataArray, _tileMap.TileMappings.Where(m => usedTiles.Contains(m.Num)), editor);
        }
    }
}
