using System.Collections.Generic;
using System.Xml.Linq;

namespace ELLEDEX.RomStudio.Common.Models
{
    /// <summary>
    /// Where an asset's tiles live in the cartridge image, one Tile element per place, e.g.
    /// &lt;TileMap&gt;&lt;Tile Num="0" Set="1" Index="32"/&gt;&lt;/TileMap&gt;: Num is the asset's own
    /// tile number, Set a tile set of the editor's GetTileSets() and Index the tile in that set.
    /// A number may have several places: all are written, the first is read.
    /// </summary>
    public class TileMap : IResourceModel
    {
        public List<TileMapping> TileMappings { get; private set; } = new List<TileMapping>();

        public void Hydrate(XElement xml)
        {
            foreach (var tile in xml.Elements("Tile"))
            {
                var mapping = new TileMapping();
                mapping.Num = (int)tile.Attribute("Num");
                mapping.Set = (int)tile.Attribute("Set");
                mapping.Index = (int)tile.Attribute("Index");
                TileMappings.Add(mapping);
            }
        }
    }

    public class TileMapping
    {
        public int Num { get; set; }
        public int Set { get; set; }
        public int Index { get; set; }

        public TileMapping Clone()
        {
            return (TileMapping)MemberwiseClone();
        }
    }
}
