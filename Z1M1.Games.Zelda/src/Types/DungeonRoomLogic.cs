using System.Xml.Linq;
using Z1M1.Common;

namespace Z1M1.Games.Zelda.Types
{
    /// <summary>
    /// A dungeon room that holds an item: its level and quest, its room number (row * 16 +
    /// column), what it takes once inside the level, and the item it holds in the unmodified
    /// game.
    /// </summary>
    internal class DungeonRoomLogic : IResourceModel
    {
        public int Quest;
        public int Level;
        public int Room;
        public string Req;
        public string Class;
        public string Default;

        /// <summary>
        /// The room set of the image: levels 1-6 use set 0 and 7-9 set 1, the second quest 2 and 3.
        /// </summary>
        public int Set => (Level < 7 ? 0 : 1) + (Quest == 2 ? 2 : 0);

        public int Key => Set * 128 + Room;

        public void Hydrate(XElement xml)
        {
            Quest = XmlUtil.ReadAttributeAsInt(xml, "Quest").Value;
            Level = XmlUtil.ReadAttributeAsInt(xml, "Level").Value;
            Room = XmlUtil.ReadAttributeAsHex(xml, "Room").Value;
            Req = XmlUtil.ReadAttribute(xml, "Req");
            Class = XmlUtil.ReadAttribute(xml, "Class");
            Default = XmlUtil.ReadAttribute(xml, "Default");
        }
    }
}
