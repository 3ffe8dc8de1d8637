using System;
using System.Linq;
using System.Xml.Linq;

namespace Z1M1.Common.Models
{
    /// <summary>
    /// How the script draws an item: its tiles (hex numbers in the pattern table) and the palette
    /// they use. Written into the script config as it stands.
    /// </summary>
    public class ItemGraphic : IResourceModel
    {
        public string Name { get; set; }
        public int[] Tiles { get; set; }
        public int Palette { get; set; }

        /// <summary>
        /// Reads a &lt;Graphic Name=".." Tiles="f3 f4" Palette=".."/&gt; element.
        /// </summary>
        public void Hydrate(XElement xml)
        {
            Name = XmlUtil.ReadAttribute(xml, "Name");
            Tiles = XmlUtil.ReadAttribute(xml, "Tiles").Split(' ').Select(t => Convert.ToInt32(t, 16)).ToArray();
            Palette = XmlUtil.ReadAttributeAsInt(xml, "Palette") ?? 0;
        }
    }
}
