using System.Xml.Linq;

namespace MGX.Common
{
    /// <summary>
    /// Attribute readers; each gives null (or an empty array) when the attribute is absent.
    /// </summary>
    public static class XElementExtensions
    {
        public static string ReadAttribute(this XElement xml, string name)
        {
            return xml.Attribute(name)?.Value;
        }

        public static int? ReadAttributeAsInt(this XElement xml, string name)
        {
            var value = xml.ReadAttribute(name);
            return value == null ? (int?)null : int.Parse(value);
        }

        public static bool? ReadAttributeAsBool(this XElement xml, string name)
        {
            var value = xml.ReadAttribute(name);
            return value == null ? (bool?)null : bool.Parse(value);
        }

        /// <summary>
        /// The attribute holds a comma-separated list, e.g. Choices="Off,On,Random".
        /// </summary>
        public static string[] ReadAttributeAsStringArray(this XElement xml, string name)
        {
            var value = xml.ReadAttribute(name);
            return value == null ? new string[0] : value.Split(',');
        }
    }
}
