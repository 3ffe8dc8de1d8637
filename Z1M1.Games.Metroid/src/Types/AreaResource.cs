using System.Collections.Generic;
using System.Xml.Linq;
using Z1M1.Common;

namespace Z1M1.Games.Metroid.Types
{
    /// <summary>
    /// One area of Slots.xml with its item slots. Req is what reaching the area takes when
    /// Metroid is played alone; null when nothing is needed.
    /// </summary>
    internal class AreaResource : IResourceModel
    {
        public char Code;
        public string Name;
        public string Req;
        public List<SlotResource> Slots = new List<SlotResource>();

        public void Hydrate(XElement xml)
        {
            Code = XmlUtil.ReadAttribute(xml, "Code")[0];
            Name = XmlUtil.ReadAttribute(xml, "Name");
            Req = XmlUtil.ReadAttribute(xml, "Req");
            foreach (var slotXml in xml.Elements("Slot"))
            {
                var slot = new SlotResource();
                slot.Hydrate(slotXml);
                Slots.Add(slot);
            }
        }
    }

    /// <summary>
    /// One item slot: the map row and column of its item row entry, and what it takes once in its
    /// area (null when nothing).
    /// </summary>
    internal class SlotResource : IResourceModel
    {
        public int Y;
        public int X;
        public string Loc;
        public string Class;
        public string Default;
        public string Req;
        public bool Main;
        public bool Free;

        public void Hydrate(XElement xml)
        {
            Y = XmlUtil.ReadAttributeAsHex(xml, "Y").Value;
            X = XmlUtil.ReadAttributeAsHex(xml, "X").Value;
            Loc = XmlUtil.ReadAttribute(xml, "Loc");
            Class = XmlUtil.ReadAttribute(xml, "Class");
            Default = XmlUtil.ReadAttribute(xml, "Default");
            Req = XmlUtil.ReadAttribute(xml, "Req");
            Main = XmlUtil.ReadAttributeAsBool(xml, "Main") ?? false;
            Free = XmlUtil.ReadAttributeAsBool(xml, "Free") ?? false;
        }
    }
}
