using FenvoNix.RomEditing.Zelda;
using MGX.Common;

namespace Z1M1.Games.Zelda.Customization
{
    /// <summary>
    /// Customization data that writes itself through a ZeldaEditor; asmConfig is optional.
    /// </summary>
    internal interface IUserCustomization : ICustomizationData
    {
        void Apply(ZeldaEditor editor, AsmConfig asmConfig = null);
    }
}
