using FenvoNix.RomEditing.Metroid;
using MGX.Common;

namespace Z1M1.Games.Metroid.Customization
{
    /// <summary>
    /// Customization data that writes itself through a MetroidEditor; rng serves a random choice.
    /// </summary>
    internal interface IUserCustomization : ICustomizationData
    {
        void Apply(MetroidEditor editor, RNG rng);
    }
}
