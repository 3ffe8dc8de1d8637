/*
 * Reads and writes one game area's colors as a seven-palette theme. ReadData slices the area's
 * first palette data block into the seven palettes, and WriteData copies them back at the same
 * offsets. Subclasses choose the area through the constructor index.
 */
using FenvoNix.RomEditing;
using FenvoNix.RomEditing.Metroid;
using ELLEDEX.RomStudio.Common;
using ELLEDEX.RomStudio.Common.Models;
using ELLEDEX.RomStudio.Common.AssetBases;

namespace ELLEDEX.RomStudio.Modules.Metroid.AssetImpls
{
	public abstract class AreaColorTheme : ColorThemeAsset
	{
		protected int _areaIdx;

		/// <summary>
		/// The base is given 7, which matches the _palettes indices 0 through 6 used below.
		/// </summary>
		protected AreaColorTheme(int areaIdx) : base(7)
		{
			_areaIdx = areaIdx;
		}

		public override IRomEditor CreateEditor()
		{
			return new MetroidEditor();
		}

		public override void ReadData(IRomEditor editor)
		{
			// The editor must be a MetroidEditor, as CreateEditor returns. Any other type makes
			// the as-cast null, and this chain then throws.
			byte[] data = (editor as MetroidEditor).GetGameAreas()[_areaIdx].GetPaletteData()[0].Bytes;

			Internal.ReadPalette(0, data, _palettes[0]);
			Internal.ReadPalette(4, data, _palettes[1]);
			Internal.ReadPalette(8, data, _palettes[2]);
			Internal.ReadPalette(12, data, _palettes[3]);
			// Offset 16 is skipped here and in WriteData.
			Internal.ReadPalette(20, data, _palettes[4]);
			Internal.ReadPalette(24, data, _palettes[5]);
			Internal.ReadPalette(28, data, _palettes[6]);
		}

		public override void WriteData(IRomEditor editor)
		{
			byte[] data = (editor as MetroidEditor).GetGameAreas()[_areaIdx].GetPaletteData()[0].Bytes;

			Internal.WritePalette(0, _palettes[0], data);
			Internal.WritePalette(4, _palettes[1], data);
			Internal.WritePalette(8, _palettes[2], data);
			Internal.WritePalette(12, _palettes[3], data);
			Internal.WritePalette(20, _palettes[4], data);
			Internal.WritePalette(24, _palettes[5], data);
			Internal.WritePalette(28, _palettes[6], data);
		}
	}
}
