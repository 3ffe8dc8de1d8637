using System.Xml.Linq;
using Z1M1.Common;

namespace Z1M1.Games.Zelda.Types
{
    /// <summary>
    /// A message the script shows, by id, with the text it has when no hint replaces it.
    /// </summary>
    internal class MessageResource : IResourceModel
    {
        public string Id;
        public string Text;

        public void Hydrate(XElement xml)
        {
            Id = XmlUtil.ReadAttribute(xml, "Id");
            Text = XmlUtil.ReadAttribute(xml, "Text");
        }
    }
}
