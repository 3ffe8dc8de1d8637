using System.Xml.Linq;

namespace Z1M1.Common
{
    /// <summary>
    /// Models that fill their state from an XML element through Hydrate.
    /// </summary>
    public interface IResourceModel
    {
        void Hydrate(XElement xml);
    }
}
