/*
 * Color theme bound to game area index 2 through the AreaColorTheme base.
 */
using FenvoNix.RomEditing;
using FenvoNix.RomEditing.Metroid;


namespace ELLEDEX.RomStudio.Modules.Metroid.AssetImpls
{
	public class TourianColorTheme : AreaColorTheme
	{
		public TourianColorTheme() : base(2)
		{
		}
	}
}
