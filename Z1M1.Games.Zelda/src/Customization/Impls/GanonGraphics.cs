using ELLEDEX.RomStudio.Modules.Zelda.AssetImpls;
using FenvoNix.RomEditing.Zelda;
using MGX.Common;
using Z1M1.Common.Clients;

namespace Z1M1.Games.Zelda.Customization.Impls
{
    /// <summary>
    /// A chosen .asset file ("?" for a random one) replacing Ganon's sprites and colours, and his
    /// two palettes (phase 1, phase 2) when CustomizePalette is set.
    /// </summary>
    public class GanonGraphics : IUserCustomization
    {
        public string CustomSpriteSet { get; set; }
        public bool CustomizePalette { get; set; }
        public ColorRow[] ColorRows { get; set; } = { new ColorRow(), new ColorRow() };

        public void Apply(ZeldaEditor editor, RNG rng)
        {
            AssetChoice.Load(CustomSpriteSet, typeof(GanonAsset), rng)?.WriteData(editor);

            if (CustomizePalette)
            {
                for (var mode = 0; mode < ColorRows.Length; mode++)
                {
                    GanonAsset.WriteRomPalette(editor, mode, ColorRows[mode].PickColors(rng));
                }
            }
        }
    }
}
