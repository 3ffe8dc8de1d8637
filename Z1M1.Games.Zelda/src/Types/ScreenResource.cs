using System;
using System.Linq;
using System.Xml.Linq;
using Z1M1.Common;

namespace Z1M1.Games.Zelda.Types
{
    /// <summary>
    /// An overworld screen layout: its number and its 16 column indices, as the image's
    /// overworld screens hold them.
    /// </summary>
    internal class ScreenResource : IResourceModel
    {
        public int Num;
        public byte[] Columns;

        public void Hydrate(XElement xml)
        {
            Num = XmlUtil.ReadAttributeAsHex(xml, "Num").Value;
            Columns = XmlUtil.ReadAttribute(xml, "Columns").Split(' ').Select(c => Convert.ToByte(c, 16)).ToArray();
        }
    }
}
