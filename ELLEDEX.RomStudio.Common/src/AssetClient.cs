using System.Xml.Linq;
using ELLEDEX.RomStudio.Common;

// The asset library's own copy, beside its ResourceClient: the launcher's customization editors
// import both ELLEDEX.RomStudio.Common and Z1M1.Common.Clients, whose AssetClient they use.
namespace ELLEDEX.RomStudio
{
    public static class AssetClient
    {
        /// <summary>
        /// Writes the .asset file that AssetLoader.LoadAsset reads: &lt;Asset Type="..." Name="..."
        /// Category="..." OriginalBy="..." Creator="..."&gt; around the Data element of the asset's
        /// Persist. Type is the asset class, assembly-qualified; a credit or category that is not
        /// set is left out.
        /// </summary>
        public static void SaveAsset(string filename, IAsset asset)
        {
            var type = asset.GetType();
            var xml = new XElement("Asset",
                new XAttribute("Type", type.FullName + ", " + type.Assembly.GetName().Name),
                new XAttribute("Name", asset.Name));

            AddAttribute(xml, "Category", asset.Category);
            AddAttribute(xml, "OriginalBy", asset.OriginalBy);
            AddAttribute(xml, "Creator", asset.Creator);
            xml.Add(asset.Persist());

            xml.Save(filename);
        }

        private static void AddAttribute(XElement xml, string name, string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                xml.Add(new XAttribute(name, value));
            }
        }
    }
}
