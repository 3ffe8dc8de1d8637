using System;
using System.Linq;
using FenvoNix.RomEditing.Metroid;
using MGX.Common;
using Z1M1.Common.Clients;

namespace Z1M1.Games.Metroid.Customization.Impls
{
    internal static class AssetChoice
    {
        /// <summary>
        /// Writes the chosen .asset file into the image. "?" picks one of the asset files of the
        /// given type at random; an empty choice, or a file that does not load, writes nothing.
        /// </summary>
        public static void Write(string choice, Type assetType, MetroidEditor editor, RNG rng)
        {
            if (string.IsNullOrEmpty(choice))
            {
                return;
            }

            if (choice == "?")
            {
                var files = AssetClient.GetAssetFileInfos(assetType).ToList();
                if (files.Count == 0)
                {
                    return;
                }
                choice = rng.GetRandomElement(files).Filename;
            }

            AssetClient.LoadAsset(choice)?.WriteData(editor);
        }
    }
}
