using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Z1M1.Common.ResourceModels
{
    /// <summary>
    /// A skin: tiles of one tile set of the target image, and the options whose tiles can replace
    /// them, paired by index.
    /// </summary>
    public class TileSwapInfo : IResourceModel
    {
        public string Set { get; set; }
        public int[] Tiles { get; set; }
        public List<TileSwapOption> Options { get; set; }

        /// <summary>
        /// Reads &lt;EnemySkin Set="1" Tiles="10 11"&gt; with &lt;Option Game="Z" Set="0"
        /// Tiles="4 5:h" ColorMap="0 2 3 1" Weird="true"/&gt; children. Numbers are decimal and
        /// space-separated; Game, ColorMap and Weird may be left out.
        /// </summary>
        public void Hydrate(XElement xml)
        {
            Set = XmlUtil.ReadAttribute(xml, "Set");
            Tiles = XmlUtil.ReadAttribute(xml, "Tiles").Split(' ').Select(int.Parse).ToArray();
            Options = xml.Elements("Option").Select(o => new TileSwapOption
            {
                Game = XmlUtil.ReadAttribute(o, "Game"),
                Set = XmlUtil.ReadAttribute(o, "Set"),
                Tiles = XmlUtil.ReadAttribute(o, "Tiles").Split(' '),
                ColorMap = XmlUtil.ReadAttribute(o, "ColorMap")?.Split(' ').Select(int.Parse).ToArray(),
                Weird = XmlUtil.ReadAttributeAsBool(o, "Weird") ?? false,
            }).ToList();
        }
    }

    /// <summary>
    /// Source tiles for a skin. A tile entry "n:flip" takes tile n mirrored ("h", "v" or "hv").
    /// ColorMap gives the new colour number (0-3) for each old one; null keeps the colours.
    /// </summary>
    public class TileSwapOption
    {
        public string Game { get; set; }
        public string Set { get; set; }
        public string[] Tiles { get; set; }
        public int[] ColorMap { get; set; }
        public bool Weird { get; set; }
    }
}
