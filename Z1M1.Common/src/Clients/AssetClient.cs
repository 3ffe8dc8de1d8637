/*
 * Finds asset description files under a configurable folder and loads individual assets.
 * GetAssetFileInfos reads the root attributes of each .asset file into an AssetFileInfo record,
 * keeps only those whose declared type equals the requested type, and sorts them by name.
 * LoadAsset expands a folder token in a stored path and passes existing files to AssetLoader.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using ELLEDEX.RomStudio.Common;

namespace Z1M1.Common.Clients
{
    public static class AssetClient
    {
        public static string AssetsFolder { get; set; } = "Assets30";

        public static IEnumerable<AssetFileInfo> GetAssetFileInfos(Type type)
        {
            List<AssetFileInfo> assetInfos = new List<AssetFileInfo>();
            foreach (string assetFile in Directory.EnumerateFiles(AssetsFolder, "*.asset", SearchOption.AllDirectories))
            {
                try
                {
                    XElement xml = XElement.Load(assetFile);
                    if (xml.Name == "Asset")
                    {
                        AssetFileInfo info = new AssetFileInfo();
                        info.Filename = assetFile;
                        // Type.GetType resolves the stored type name; a missing Type or Name
                        // attribute throws, and the catch below skips that file.
                        info.AssetType = Type.GetType(xml.Attribute("Type").Value);
                        info.AssetName = xml.Attribute("Name").Value;
                        info.AssetCategory = xml.Attribute("Category")?.Value;
                        info.AssetOriginalBy = xml.Attribute("OriginalBy")?.Value;
                        info.AssetAdaptedBy = xml.Attribute("Creator")?.Value;

                        if (info.AssetType == type)
                        {
                            assetInfos.Add(info);
                        }
                    }
                }
                catch { /* ignore */ }
            }
            return assetInfos.OrderBy(f => f.AssetName);
        }

        public static IAsset LoadAsset(string assetFilename)
        {
            if (assetFilename.Contains("@@Assets@@"))
            {
                assetFilename = assetFilename.Replace("@@Assets@@", AssetClient.AssetsFolder);
            }
            if (File.Exists(assetFilename))
            {
                return AssetLoader.LoadAsset(assetFilename);
            }
            return null;
        }
    }
}
