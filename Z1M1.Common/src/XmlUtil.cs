using System;
using System.Xml.Linq;

namespace Z1M1.Common
{
    /// <summary>
    /// Attribute readers that give null when the attribute is absent. Plain static methods, not
    /// extensions, so they never compete with the MGX.Common XElement extensions.
    /// </summary>
    public static class XmlUtil
    {
        public static string ReadAttribute(XElement xml, string name)
        {
            return xml.Attribute(name)?.Value;
        }

        public static int? ReadAttributeAsInt(XElement xml, string name)
        {
            var val = ReadAttribute(xml, name);
            return val == null ? (int?)null : int.Parse(val);
        }

        /// <summary>
        /// Takes the digits with or without a leading "0x".
        /// </summary>
        public static int? ReadAttributeAsHex(XElement xml, string name)
        {
            var val = ReadAttribute(xml, name);
            return val == null ? (int?)null : Convert.ToInt32(val, 16);
        }

        public static bool? ReadAttributeAsBool(XElement xml, string name)
        {
            var val = ReadAttribute(xml, name);
            return val == null ? (bool?)null : bool.Parse(val);
        }
    }
}
