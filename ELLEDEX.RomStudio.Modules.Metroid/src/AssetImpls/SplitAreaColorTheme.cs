/*
 * Color theme asset holding eleven three-colour palettes for one game area. ReadData and WriteData
 * use the same map between _palettes and two palette blocks from the area's palette data. Block 0
 * holds palettes 0–3 at offsets 0, 4, 8 and 12, and palettes 4–6 at offsets 20, 24 and 28. Block 5
 * holds the alternate palettes 7–10 at offsets 0 to 12. Because both methods share this map, a
 * read followed by a write touches only these bytes.
 */
using FenvoNix.RomEditing;
using FenvoNix.RomEditing.Metroid;
using ELLEDEX.RomStudio.Common.AssetBases;


namespace ELLEDEX.RomStudio.Modules.Metroid.AssetImpls
{
	public abstract class SplitAreaColorTheme : ColorThemeAsset
	{
		/// <summary>
		/// Index into the list returned by GetGameAreas.
		/// </summary>
		protected int _areaNum;

		/// <summary>
		/// Reserves eleven palettes: seven primary ones and four alternates.
		/// </summary>
		protected SplitAreaColorTheme(int areaNum) : base(11)
		{
			_areaNum = areaNum;
		}

		public override IRomEditor CreateEditor()
		{
			return new MetroidEditor();
		}

		public override void ReadData(IRomEditor editor)
		{
			var metroidEditor = editor as MetroidEditor;
			// Palette block 0 supplies palettes 0–6, and block 5 supplies 7–10.
			var palettes = metroidEditor.GetGameAreas()[_areaNum].GetPaletteData();

			var bgpals = palettes[0].Bytes;
			var bgbpals = palettes[5].Bytes;
			Internal.ReadPalette(0, bgpals, _palettes[0]);
			Internal.ReadPalette(4, bgpals, _palettes[1]);
			Internal.ReadPalette(8, bgpals, _palettes[2]);
			Internal.ReadPalette(12, bgpals, _palettes[3]);

			// Offset 16 is skipped, so the fifth four-byte group of block 0 is never read or
			// written.
			Internal.ReadPalette(20, bgpals, _palettes[4]);
			Internal.ReadPalette(24, bgpals, _palettes[5]);
			Internal.ReadPalette(28, bgpals, _palettes[6]);

			Internal.ReadPalette(0, bgbpals, _palettes[7]);
			Internal.ReadPalette(4, bgbpals, _palettes[8]);
			Internal.ReadPalette(8, bgbpals, _palettes[9]);
			Internal.ReadPalette(12, bgbpals, _palettes[10]);
		}

		public override void WriteData(IRomEditor editor)
		{
			var metroidEditor = editor as MetroidEditor;
			var palettes = metroidEditor.GetGameAreas()[_areaNum].GetPaletteData();

			var bgpals = palettes[0].Bytes;
			var bgbpals = palettes[5].Bytes;
			Internal.WritePalette(0, _palettes[0], bgpals);
			Internal.WritePalette(4, _palettes[1], bgpals);
			Internal.WritePalette(8, _palettes[2], bgpals);
			Internal.WritePalette(12, _palettes[3], bgpals);

			Internal.WritePalette(20, _palettes[4], bgpals);
			Internal.WritePalette(24, _palettes[5], bgpals);
			Internal.WritePalette(28, _palettes[6], bgpals);

			Internal.WritePalette(0, _palettes[7], bgbpals);
			Internal.WritePalette(4, _palettes[8], bgbpals);
			Internal.WritePalette(8, _palettes[9], bgbpals);
			Internal.WritePalette(12, _palettes[10], bgbpals);
		}
	}
}
