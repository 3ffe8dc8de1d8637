/*
 * Split-area color theme for game area index 0, which includes the alternate background palettes.
 */
using FenvoNix.RomEditing;
using FenvoNix.RomEditing.Metroid;


namespace ELLEDEX.RomStudio.Modules.Metroid.AssetImpls
{
	public class BrinstarColorTheme : SplitAreaColorTheme
	{
		public BrinstarColorTheme() : base(0)
		{
		}
	}
}
