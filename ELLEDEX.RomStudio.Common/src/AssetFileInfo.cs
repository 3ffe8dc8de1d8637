using System;

namespace ELLEDEX.RomStudio.Common
{
    /// <summary>
    /// What an .asset file says about itself, read without loading the asset; lists show its name.
    /// </summary>
    public class AssetFileInfo
    {
        public string Filename { get; set; }
        public Type AssetType { get; set; }
        public string AssetName { get; set; }
        public string AssetCategory { get; set; }
        public string AssetOriginalBy { get; set; }
        public string AssetAdaptedBy { get; set; }

        public override string ToString()
        {
            return AssetName;
        }
    }
}
