using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using ELLEDEX.RomStudio.Common.Models;
using FenvoNix.RomEditing;

namespace ELLEDEX.RomStudio.Common
{
    /// <summary>
    /// Moves an asset's tiles between the asset and a cartridge image (through a tile map) or a
    /// bitmap (through an import definition). Tile arrays are indexed by the asset's tile number.
    /// </summary>
    public static class TileDataClient
    {
        /// <summary>
        /// A number the map does not name gets an empty tile.
        /// </summary>
        public static TileData[] ImportTiles(TileMap map, IRomEditor editor)
        {
            var tileSets = editor.GetTileSets();
            var tiles = new TileData[map.TileMappings.Select(m => m.Num).DefaultIfEmpty(-1).Max() + 1];

            foreach (var m in map.TileMappings)
            {
                if (tiles[m.Num] == null)
                {
                    tiles[m.Num] = new TileData(tileSets[m.Set].Tiles[m.Index]);
                }
            }

            for (int i = 0; i < tiles.Length; i++)
            {
                if (tiles[i] == null)
                {
                    tiles[i] = new TileData();
                }
            }

            return tiles;
        }

        public static void ApplyTiles(TileData[] tiles, TileMap map, IRomEditor editor)
        {
            ApplyTiles(tiles, map.TileMappings, editor);
        }

        public static void ApplyTiles(TileData[] tiles, IEnumerable<TileMapping> mappings, IRomEditor editor)
        {
            var tileSets = editor.GetTileSets();

            foreach (var m in mappings)
            {
                tileSets[m.Set].Tiles[m.Index] = tiles[m.Num].ToBytes();
            }
        }

        /// <summary>
        /// Reads the tiles the definition places in the bitmap; numbers it does not place stay
        /// null. When every colour of those tiles is in the palette, pixels take its numbers and it
        /// stays. Otherwise it is replaced by the image's own colours, darkest first (so the
        /// darkest is colour 0, padded with black to four); more than four colours cannot be read.
        /// A fully transparent pixel is colour 0.
        /// </summary>
        public static TileData[] ImportTiles(ImportDef def, Bitmap bitmap, ref Color[] palette)
        {
            var colors = new List<int>();
            foreach (var t in def.ImportTiles)
            {
                for (int y = 0; y < 8; y++)
                {
                    for (int x = 0; x < 8; x++)
                    {
                        var c = bitmap.GetPixel(t.X + x, t.Y + y);
                        if (c.A != 0 && !colors.Contains(Rgb(c)))
                        {
                            colors.Add(Rgb(c));
                        }
                    }
                }
            }

            var known = palette?.Select(Rgb).ToList();
            if (known == null || colors.Any(c => !known.Contains(c)))
            {
                if (colors.Count > 4)
                {
                    throw new InvalidDataException("The image has " + colors.Count + " colours; a tile can show only four.");
                }

                var ordered = colors.Select(c => Color.FromArgb(255, Color.FromArgb(c))).OrderBy(c => c.GetBrightness()).ToList();
                while (ordered.Count < 4)
                {
                    ordered.Add(Color.Black);
                }
                palette = ordered.ToArray();
                known = palette.Select(Rgb).ToList();
            }

            var tiles = new TileData[def.ImportTiles.Select(t => t.Num).DefaultIfEmpty(-1).Max() + 1];
            foreach (var t in def.ImportTiles)
            {
                var tile = new TileData();
                for (int y = 0; y < 8; y++)
                {
                    for (int x = 0; x < 8; x++)
                    {
                        var c = bitmap.GetPixel(t.X + x, t.Y + y);
                        tile[x, y] = (byte)(c.A == 0 ? 0 : known.IndexOf(Rgb(c)));
                    }
                }
                tiles[t.Num] = tile;
            }

            return tiles;
        }

        /// <summary>
        /// The palette comes from the image's own colours, as above.
        /// </summary>
        public static TileData[] ImportTiles(ImportDef def, string imageFileName, out Color[] palette)
        {
            palette = null;
            using (var bitmap = new Bitmap(imageFileName))
            {
                return ImportTiles(def, bitmap, ref palette);
            }
        }

        /// <summary>
        /// Saves as BMP when the name ends in .bmp, otherwise as PNG.
        /// </summary>
        public static void ExportTiles(TileData[] tiles, ImportDef def, Color[] palette, string imageFileName)
        {
            using (var bitmap = def.CreateBitmap(tiles, palette))
            {
                var format = Path.GetExtension(imageFileName).Equals(".bmp", StringComparison.OrdinalIgnoreCase) ? ImageFormat.Bmp : ImageFormat.Png;
                bitmap.Save(imageFileName, format);
            }
        }

        private static int Rgb(Color c)
        {
            return c.ToArgb() & 0xFFFFFF;
        }
    }
}
