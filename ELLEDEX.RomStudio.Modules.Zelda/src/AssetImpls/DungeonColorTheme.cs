/*
 * Reads and writes a seven-palette color theme for one dungeon that the user picks in a dialog.
 * ReadData and WriteData each show their own prompt, so the dungeon written to can differ from the
 * one read. Both methods map the palettes the same way: slots 0-3 to the dungeon's four background
 * palettes, 4-5 to its two sprite palettes, and 6 to entry 8 of its fade palettes.
 */
using System.Windows.Forms;
using ELLEDEX.RomStudio.Common.AssetBases;
using FenvoNix.RomEditing.Zelda;
using FenvoNix.RomEditing;

namespace ELLEDEX.RomStudio.Modules.Zelda.AssetImpls
{
	public class DungeonColorTheme : ColorThemeAsset
	{
		public DungeonColorTheme()
			: base(7)
		{ }

		public override IRomEditor CreateEditor()
		{
			return new ZeldaEditor();
		}

		public override void ReadData(IRomEditor editor)
		{
			var level = 0;
			var dlg = new AskForDungeonDlg();
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				// The dialog counts levels from 1, so Level 3 becomes index 2. If the dialog is
				// cancelled, the index stays 0, which is the first dungeon's entry.
				level = dlg.Level - 1;
			}
			dlg.Dispose();

			var dungeon = (editor as ZeldaEditor).GetDungeonData()[level];
			Internal.ReadPalette(dungeon.BgrPalette0, _palettes[0]);
			Internal.ReadPalette(dungeon.BgrPalette1, _palettes[1]);
			Internal.ReadPalette(dungeon.BgrPalette2, _palettes[2]);
			Internal.ReadPalette(dungeon.BgrPalette3, _palettes[3]);
			Internal.ReadPalette(dungeon.SprPalette1, _palettes[4]);
			Internal.ReadPalette(dungeon.SprPalette2, _palettes[5]);
			Internal.ReadPalette(dungeon.FadePalettes[8], _palettes[6]);
		}

		public override void WriteData(IRomEditor editor)
		{
			var level = 0;
			var dlg = new AskForDungeonDlg();
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				level = dlg.Level - 1;
			}
			dlg.Dispose();
			// The cast assumes the editor passed in is the ZeldaEditor that CreateEditor returns.
			var dungeon = (editor as ZeldaEditor).GetDungeonData()[level];
			Internal.WritePalette(_palettes[0], dungeon.BgrPalette0);
			Internal.WritePalette(_palettes[1], dungeon.BgrPalette1);
			Internal.WritePalette(_palettes[2], dungeon.BgrPalette2);
			Internal.WritePalette(_palettes[3], dungeon.BgrPalette3);
			Internal.WritePalette(_palettes[4], dungeon.SprPalette1);
			Internal.WritePalette(_palettes[5], dungeon.SprPalette2);
			Internal.WritePalette(_palettes[6], dungeon.FadePalettes[8]);
		}
	}
}
