/*
 * Color theme bound to game area index 3 through the AreaColorTheme base.
 */
using FenvoNix.RomEditing;
using FenvoNix.RomEditing.Metroid;


namespace ELLEDEX.RomStudio.Modules.Metroid.AssetImpls
{
	public class KraidColorTheme : AreaColorTheme
	{
		public KraidColorTheme() : base(3)
		{
		}
	}
}
