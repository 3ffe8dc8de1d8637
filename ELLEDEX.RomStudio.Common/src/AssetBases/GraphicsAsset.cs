/*
 * Holds a graphic's tiles as a TileData array, filled with blank tiles of a given count, imported
 * from a cartridge image through TileDataClient, or restored from saved XML. WriteTiles and
 * Persist send the same array back out. The tile count field is what SwapColors loops over;
 * SetTileData and ReadTiles replace the array and update it together. PaletteColors gives four
 * grays spaced 85 apart.
 */
using FenvoNix.RomEditing;
using ELLEDEX.RomStudio.Common.Models;
using System.Drawing;
using System.Linq;
using System.Xml.Linq;

namespace ELLEDEX.RomStudio.Common.AssetBases
{
    public static class PaletteColors
    {
        public static Color Black = Color.FromArgb(0, 0, 0);
        public static Color DarkGray = Color.FromArgb(85, 85, 85);
        public static Color LightGray = Color.FromArgb(170, 170, 170);
        public static Color White = Color.FromArgb(255, 255, 255);
    }

    public abstract class GraphicsAsset : IAsset
    {
        /// <summary>
        /// Each method that replaces the array also resets this to the array's length, but Restore
        /// leaves it as it is.
        /// </summary>
        protected int _tileCount;
        protected TileData[] _tileDataArray;
        protected TileMap _tileMap;

        protected GraphicsAsset(int tileCount)
        {
            _tileCount = tileCount;
            _tileDataArray = new TileData[_tileCount];
            for (int i = 0; i < tileCount; i++)
            {
                _tileDataArray[i] = new TileData();
            }

        }

        /// <summary>
        /// One slot for each tile number up to the highest in the map.
        /// </summary>
        protected GraphicsAsset(TileMap tileMap)
            : this(tileMap.TileMappings.Select(m => m.Num).DefaultIfEmpty(-1).Max() + 1)
        {
            // The this(...) call has already sized the array: tile numbers 0, 3 and 5 give 6
            // slots, and an empty map gives -1 + 1 = 0.
            _tileMap = tileMap;
        }

        public void SwapColors(byte c0, byte c1)
        {
            for (int i = 0; i < _tileCount; i++)
            {
                _tileDataArray[i].SwapColors(c0, c1);
            }
        }


        public void SetTileData(TileData[] data)
        {
            // The array is kept as given, and the tile count follows it, as after ReadTiles.
            _tileDataArray = data;
            _tileCount = data.Length;
        }

        public TileData[] GetTileData() => _tileDataArray;

        /// <summary>
        /// The imported array replaces the old one whatever its length, and the count follows it so
        /// that SwapColors covers exactly these tiles.
        /// </summary>
        protected void ReadTiles(TileMap tileMap, IRomEditor editor)
        {
            var tiles = TileDataClient.ImportTiles(tileMap, editor);
            _tileDataArray = tiles;
            _tileCount = tiles.Length;
        }

        protected void DoReadTiles(TileMap tileMap, IRomEditor editor)
        {
            ReadTiles(tileMap, editor);
        }

        protected void WriteTiles(TileMap tileMap, IRomEditor editor)
        {
            // Writes the current array through the given map, so any swaps or restored tiles made
            // since reading go into the image.
            TileDataClient.ApplyTiles(_tileDataArray, tileMap, editor);
        }

        public override XElement Persist()
        {
            var data = new XElement("Data");
            var tiles = new XElement("Tiles");
            foreach (var tile in _tileDataArray)
            {
                // Each tile's own text form becomes the content of one Tile element, and Restore
                // reads them back in this order.
                tiles.Add(new XElement("Tile", tile.Persist()));
            }
            data.Add(tiles);
            return data;
        }

        public override void Restore(XElement xml)
        {
            // Tiles go into the existing array by position in document order, so it must already
            // have a slot for every Tile element; slots after the last one keep their earlier
            // data.
            var loc = 0;
            foreach (var tile in xml.Element("Tiles").Elements("Tile"))
            {
                var data = new TileData();
                data.Restore(tile.Value);
                _tileDataArray[loc] = data;
                loc++;
            }
        }

        protected static string PersistPalette(int[] pal)
        {
            return string.Join(" ", pal);
        }

        protected static int[] RestorePalette(string pal)
        {
            return pal.Split(' ').Select(v => int.Parse(v)).ToArray();
        }
    }
}
