using System.Xml.Linq;
using Z1M1.Common;

namespace Z1M1.Games.Zelda.Types
{
    /// <summary>
    /// One item of ItemTemplates.xml. Code is the item code the image uses in dungeon rooms and
    /// cave tables; Count gives the copies in the main pool, and an Extra item only fills slots
    /// left over.
    /// </summary>
    internal class ItemTemplate : IResourceModel
    {
        public string Key;
        public string Display;
        public string Class;
        public string Pool;
        public string Group;
        public string Helpful;
        public string Locates;
        public int Code;
        public int? Price;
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
            Locates = XmlUtil.ReadAttribute(xml, "Locates");
            Code = XmlUtil.ReadAttributeAsHex(xml, "Code").Value;
            Price = XmlUtil.ReadAttributeAsInt(xml, "Price");
            Amount = XmlUtil.ReadAttributeAsInt(xml, "Amount");
            Count = XmlUtil.ReadAttributeAsInt(xml, "Count") ?? 1;
            IsExtra = XmlUtil.ReadAttributeAsBool(xml, "Extra") ?? false;
        }
    }
}
