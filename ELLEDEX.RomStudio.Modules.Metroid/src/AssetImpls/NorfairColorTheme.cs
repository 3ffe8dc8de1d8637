/*
 * Split-area color theme for game area index 1, which includes the alternate background palettes.
 */
using FenvoNix.RomEditing;
using FenvoNix.RomEditing.Metroid;


namespace ELLEDEX.RomStudio.Modules.Metroid.AssetImpls
{
	public class NorfairColorTheme : SplitAreaColorTheme
	{
		public NorfairColorTheme() : base(1)
		{
		}
	}
}
