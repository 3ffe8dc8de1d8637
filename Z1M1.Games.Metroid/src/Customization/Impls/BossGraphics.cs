using ELLEDEX.RomStudio.Modules.Metroid.AssetImpls;
using FenvoNix.RomEditing.Metroid;
using MGX.Common;
using Z1M1.Common.Clients;

namespace Z1M1.Games.Metroid.Customization.Impls
{
    /// <summary>
    /// A chosen .asset file ("?" for a random one) replacing the boss sprites.
    /// </summary>
    public class BossGraphics : IUserCustomization
    {
        public string CustomSpriteSet { get; set; }

        public void Apply(MetroidEditor editor, RNG rng)
        {
            AssetChoice.Load(CustomSpriteSet, typeof(BossesAsset), rng)?.WriteData(editor);
        }
    }
}
