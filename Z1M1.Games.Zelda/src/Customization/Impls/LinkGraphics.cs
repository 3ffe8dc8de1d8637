using ELLEDEX.RomStudio.Modules.Zelda.AssetImpls;
using FenvoNix.RomEditing.Zelda;
using MGX.Common;
using Z1M1.Common.Clients;

namespace Z1M1.Games.Zelda.Customization.Impls
{
    /// <summary>
    /// A chosen .asset file ("?" for a random one) replacing Link's sprites and colours, and the
    /// three tunic palettes (normal, blue ring, red ring) when CustomizePalette is set.
    /// </summary>
    public class LinkGraphics : IUserCustomization
    {
        public string CustomSpriteSet { get; set; }
        public bool CustomizePalette { get; set; }
        public ColorRow[] ColorRows { get; set; } = { new ColorRow(), new ColorRow(), new ColorRow() };

        public void Apply(ZeldaEditor editor, RNG rng)
        {
            if (AssetChoice.Load(CustomSpriteSet, typeof(LinkAsset), rng) is LinkAsset asset)
            {
                asset.WriteTiles(editor);
                asset.WriteColors(editor);
            }

            if (CustomizePalette)
            {
                for (var mode = 0; mode < ColorRows.Length; mode++)
                {
                    LinkAsset.WriteRomPalette(editor, mode, ColorRows[mode].PickColors(rng));
                }
            }
        }
    }
}
