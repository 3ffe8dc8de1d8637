using System.Xml.Linq;
using Z1M1.Common;

namespace Z1M1.Games.Metroid.Types
{
    /// <summary>
    /// One item of Items.xml: an "Item" element for the main pool (Count copies) or an "Extra"
    /// element for filling leftover slots.
    /// </summary>
    internal class ItemTemplate : IResourceModel
    {
        public string Key;
        public string Display;
        public string Class;
        public string Pool;
        public string Group;
        public string Helpful;
        public int? Code;
        public int? Amount;
        public int Count;
        public bool IsExtra;

        public void Hydrate(XElement xml)
        {
            Key = XmlUtil.ReadAttribute(xml, "Key");
            Display = XmlUtil.ReadAttribute(xml, "Display");
            Class = XmlUtil.ReadAttribute(xml, "Class");
            Pool = XmlUtil.ReadAttribute(xml, "Pool");
            Group = XmlUtil.ReadAttribute(xml, "Group");
            Helpful = XmlUtil.ReadAttribute(xml, "Helpful");
            Code = XmlUtil.ReadAttributeAsInt(xml, "Code");
            Amount = XmlUtil.ReadAttributeAsInt(xml, "Amount");
            Count = XmlUtil.ReadAttributeAsInt(xml, "Count") ?? 1;
            IsExtra = xml.Name == "Extra";
        }
    }
}
