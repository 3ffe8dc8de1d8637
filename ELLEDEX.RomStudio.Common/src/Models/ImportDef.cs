using System.Collections.Generic;
using System.Drawing;
using System.Xml.Linq;

namespace ELLEDEX.RomStudio.Common.Models
{
    /// <summary>
    /// Where an asset's tiles sit in a bitmap, e.g. &lt;ImportDef Width="64" Height="16"&gt;&lt;Tile
    /// Num="0" X="0" Y="0"/&gt;&lt;/ImportDef&gt;: each Tile puts the asset's tile Num with its top left
    /// corner at X, Y.
    /// </summary>
    public class ImportDef : IResourceModel
    {
        private int _width;
        private int _height;

        public List<ImportTile> ImportTiles { get; private set; } = new List<ImportTile>();

        public void Hydrate(XElement xml)
        {
            _width = (int)xml.Attribute("Width");
            _height = (int)xml.Attribute("Height");

            foreach (var tile in xml.Elements("Tile"))
            {
                var importTile = new ImportTile();
                importTile.Num = (int)tile.Attribute("Num");
                importTile.X = (int)tile.Attribute("X");
                importTile.Y = (int)tile.Attribute("Y");
                ImportTiles.Add(importTile);
            }
        }

        public Size GetBitmapSize()
        {
            return new Size(_width, _height);
        }

        /// <summary>
        /// Places the tiles on a background of colour 0, or on nothing when transparent is set.
        /// </summary>
        public Bitmap CreateBitmap(TileData[] tiles, Color[] palette, bool transparent = false)
        {
            var bitmap = new Bitmap(_width, _height);

            if (!transparent)
            {
                using (var g = Graphics.FromImage(bitmap))
                {
                    g.Clear(palette[0]);
                }
            }

            foreach (var t in ImportTiles)
            {
                tiles[t.Num].Draw(bitmap, t.X, t.Y, palette, transparent);
            }

            return bitmap;
        }
    }

    public class ImportTile
    {
        public int Num { get; set; }
        public int X { get; set; }
        public int Y { get; set; }
    }
}
