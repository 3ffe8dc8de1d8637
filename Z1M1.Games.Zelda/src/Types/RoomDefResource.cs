using System.Xml.Linq;
using Z1M1.Common;

namespace Z1M1.Games.Zelda.Types
{
    /// <summary>
    /// An overworld room (row * 16 + column) and the destination its entrance leads to: a
    /// dungeon (1-9) or a cave (0x10-0x23). Quest limits it to one quest; 0 means both.
    /// </summary>
    internal class RoomDefResource : IResourceModel
    {
        public int Num;
        public int Dest;
        public int Quest;

        public void Hydrate(XElement xml)
        {
            Num = XmlUtil.ReadAttributeAsHex(xml, "Num").Value;
            Dest = XmlUtil.ReadAttributeAsHex(xml, "Dest").Value;
            Quest = XmlUtil.ReadAttributeAsInt(xml, "Quest") ?? 0;
        }
    }
}
