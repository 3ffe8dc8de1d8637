using System;
using System.Linq;
using ELLEDEX.RomStudio.Common;
using MGX.Common;

namespace Z1M1.Common.Clients
{
    public static class AssetChoice
    {
        /// <summary>
        /// Loads the chosen .asset file; "?" picks one of the asset files of the given type at
        /// random. An empty choice, no file to pick from, or a file that does not load gives null.
        /// </summary>
        public static IAsset Load(string choice, Type assetType, RNG rng)
        {
            if (string.IsNullOrEmpty(choice))
            {
                return null;
            }

            if (choice == "?")
            {
                var files = AssetClient.GetAssetFileInfos(assetType).ToList();
                if (files.Count == 0)
                {
                    return null;
                }
                choice = rng.GetRandomElement(files).Filename;
            }

            return AssetClient.LoadAsset(choice);
        }
    }
}
