using FenvoNix.RomEditing.Zelda;
using MGX.Common;

namespace Z1M1.Games.Zelda.Customization
{
    /// <summary>
    /// Customization data that writes itself through a ZeldaEditor; rng serves a random choice.
    /// </summary>
    internal interface IUserCustomization : ICustomizationData
    {
        void Apply(ZeldaEditor editor, RNG rng);
    }
}
