using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Z1M1.Common;

namespace Z1M1.Games.Zelda.Types
{
    /// <summary>
    /// One cave of Caves.xml, keyed by its destination code (0x10-0x23), whose item table is
    /// number Dest - 0x10 of the image's cave item tables.
    /// </summary>
    internal class CaveResource : IResourceModel
    {
        public int Dest;
        public string Name;
        public string Helpful;
        public List<CaveSlot> Slots;

        public void Hydrate(XElement xml)
        {
            Dest = XmlUtil.ReadAttributeAsHex(xml, "Dest").Value;
            Name = XmlUtil.ReadAttribute(xml, "Name");
            Helpful = XmlUtil.ReadAttribute(xml, "Helpful");
            Slots = xml.Elements("Slot").Select(s => new CaveSlot
            {
                Pos = XmlUtil.ReadAttributeAsInt(s, "Pos").Value,
                Class = XmlUtil.ReadAttribute(s, "Class"),
                Default = XmlUtil.ReadAttribute(s, "Default"),
                InShop = XmlUtil.ReadAttributeAsBool(s, "Shop") ?? false,
                TakeAny = XmlUtil.ReadAttributeAsBool(s, "TakeAny") ?? false,
                OnlyMains = XmlUtil.ReadAttributeAsBool(s, "Main") ?? false,
                Free = XmlUtil.ReadAttributeAsBool(s, "Free") ?? false
            }).ToList();
        }
    }

    /// <summary>
    /// One of the three item positions (0-2) of a cave.
    /// </summary>
    internal class CaveSlot
    {
        public int Pos;
        public string Class;
        public string Default;
        public bool InShop;
        public bool TakeAny;
        public bool OnlyMains;
        public bool Free;
    }
}
