using System;
using System.Xml.Linq;

namespace ELLEDEX.RomStudio.Common
{
    public static class AssetLoader
    {
        /// <summary>
        /// Reads an .asset file: &lt;Asset Type="..." Name="..." Category="..." OriginalBy="..."
        /// Creator="..."&gt; around the Data element the asset's Persist wrote. Type names the asset
        /// class, assembly-qualified (e.g. "ELLEDEX.RomStudio.Modules.Zelda.AssetImpls.LinkAsset,
        /// ELLEDEX.RomStudio.Modules.Zelda"), since the classes live in other assemblies; it is
        /// created with its parameterless constructor and restored from Data.
        /// </summary>
        public static IAsset LoadAsset(string assetFilename)
        {
            var xml = XElement.Load(assetFilename);
            var asset = (IAsset)Activator.CreateInstance(Type.GetType(xml.Attribute("Type").Value, true));

            asset.Name = xml.Attribute("Name")?.Value;
            asset.Category = xml.Attribute("Category")?.Value;
            asset.OriginalBy = xml.Attribute("OriginalBy")?.Value;
            asset.Creator = xml.Attribute("Creator")?.Value;
            asset.Restore(xml.Element("Data"));

            return asset;
        }
    }
}
