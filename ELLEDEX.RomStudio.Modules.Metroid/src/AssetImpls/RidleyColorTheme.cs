/*
 * Color theme bound to game area index 4 through the AreaColorTheme base.
 */
using FenvoNix.RomEditing;
using FenvoNix.RomEditing.Metroid;


namespace ELLEDEX.RomStudio.Modules.Metroid.AssetImpls
{
	public class RidleyColorTheme : AreaColorTheme
	{
		public RidleyColorTheme() : base(4)
		{
		}
	}
}
