using ELLEDEX.RomStudio.Modules.Zelda.AssetImpls;
using FenvoNix.RomEditing.Zelda;
using MGX.Common;
using Z1M1.Common.Clients;

namespace Z1M1.Games.Zelda.Customization.Impls
{
    /// <summary>
    /// A chosen .asset file ("?" for a random one) replacing the boss sprites.
    /// </summary>
    public class BossGraphics : IUserCustomization
    {
        public string CustomSpriteSet { get; set; }

        public void Apply(ZeldaEditor editor, RNG rng)
        {
            AssetChoice.Load(CustomSpriteSet, typeof(BossesAsset), rng)?.WriteData(editor);
        }
    }
}
