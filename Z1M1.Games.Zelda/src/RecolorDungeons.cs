/*
 * Gives each of the nine first-quest levels random dungeon colors. A basement palette is drawn,
 * and a main palette is made from it by changing only the low nibble of its second color. Repeated
 * calls to NesPalette.GetOneDarker then produce darker steps of each. These palettes are written
 * into the level's background and sprite palettes and its 24 fade palettes.
 */
using Z1M1.Common;
using MGX.Common;
using FenvoNix.RomEditing.Zelda;
using System.Drawing.Imaging;
using ELLEDEX.RomStudio.Common;
using FenvoNix.RomEditing.Zelda.Models;

namespace Z1M1.Games.Zelda
{
	class RecolorDungeons : IRandoFeature
	{
		ZeldaEditor _editor;
		RNG _rng;

		public RecolorDungeons(ZeldaEditor editor, RNG rng)
		{
			_editor = editor;
			_rng = rng;
		}

		public void Execute()
		{
			var fadePalette = new byte[] { 0x0f, 0x0f, 0x0f, 0x0f };

			for (var i = 0; i < 9; i++)
			{
				var lvl = _editor.GetDungeonData()[i];

				var basement = MakePalette(false);
				var darkbasement = CreateDarkerPalette(basement);
				var darkerbasement = CreateDarkerPalette(darkbasement);
				var veryDarkBasement = CreateDarkerPalette(darkerbasement);
				// If the third darkening step reached 0x0f in slot 3, that slot keeps the value
				// from the step before.
				if (veryDarkBasement[3] == 0x0f)
				{
					veryDarkBasement[3] = darkerbasement[3];
				}

				var main = (byte[])basement.Clone();
				// Loops because the new draw can repeat the basement value. The high nibble is
				// kept and only the low nibble changes; for example, 0x12 can become 0x15.
				while (main[1] == basement[1])
				{
					var high = basement[1] & 0xf0;
					main[1] = (byte)(high + _rng.GetRandomInt(0x1, 0xd)); //0x01-0x0d for main rooms we don't want unusual colors like 0xe or 0xf
				}

				var darkmain = CreateDarkerPalette(main);
				var darkermain = CreateDarkerPalette(darkmain);
				var veryDarkMain = CreateDarkerPalette(darkermain);

				var generic = MakePalette(true);
				var darkgeneric = CreateDarkerPalette(generic);
				var darkergeneric = CreateDarkerPalette(darkgeneric);

				// Slot 0 of each target palette is left unchanged.
				lvl.BgrPalette2[1] = basement[1];
				lvl.BgrPalette2[2] = basement[2];
				lvl.BgrPalette2[3] = basement[3];

				lvl.BgrPalette3[1] = main[1];
				lvl.BgrPalette3[2] = main[2];
				lvl.BgrPalette3[3] = main[3];

				lvl.SprPalette3[1] = basement[1];
				lvl.SprPalette3[2] = basement[2];
				lvl.SprPalette3[3] = basement[3];

				// Entries 0 to 5 and 16 to 21 hold the same basement and main pairs, each one step
				// darker than the last. Entries 8 to 13 hold the generic palette and its darker
				// steps, each used twice.
				lvl.FadePalettes[0] = basement;
				lvl.FadePalettes[1] = main;
				lvl.FadePalettes[2] = darkbasement;
				lvl.FadePalettes[3] = darkmain;
				lvl.FadePalettes[4] = darkerbasement;
				lvl.FadePalettes[5] = darkermain;
				lvl.FadePalettes[6] = fadePalette;
				lvl.FadePalettes[7] = fadePalette;
				lvl.FadePalettes[8] = generic;
				lvl.FadePalettes[9] = generic;
				lvl.FadePalettes[10] = darkgeneric;
				lvl.FadePalettes[11] = darkgeneric;
				lvl.FadePalettes[12] = darkergeneric;
				lvl.FadePalettes[13] = darkergeneric;
				lvl.FadePalettes[14] = fadePalette;
				lvl.FadePalettes[15] = fadePalette;
				lvl.FadePalettes[16] = basement;
				lvl.FadePalettes[17] = main;
				lvl.FadePalettes[18] = darkbasement;
				lvl.FadePalettes[19] = darkmain;
				lvl.FadePalettes[20] = darkerbasement;
				lvl.FadePalettes[21] = darkermain;
				lvl.FadePalettes[22] = veryDarkBasement;
				lvl.FadePalettes[23] = veryDarkMain;
			}
		}

		public byte[] MakePalette(bool allowBrighter)
		{
			// 0 chooses the fixed grey sets; any other value becomes the low nibble of all three
			// colors. For example, 5 without the brighter option gives 0x05, 0x15, 0x25.
			var color = _rng.GetRandomInt(13);
			int col1, col2, col3;
			if (color == 0)
			{
				// The non-short-circuit & means GetRandomBool is drawn even when allowBrighter is
				// false, so the RNG advances the same way either way.
				if ((_rng.GetRandomBool()) & allowBrighter)
				{
					col1 = 0x2D;
					col2 = 0x00;
					col3 = 0x0D + 0x30;
				}
				else
				{//light basements just don't look that good, I find it hard to say why.
					col1 = 0x00;
					col2 = 0x10;
					col3 = 0x20;
				}
			}
			else
			{
				if ((_rng.GetRandomBool()) & allowBrighter)
				{
					col1 = 0x10 + color;
					col2 = 0x20 + color;
					col3 = 0x30 + color;
				}
				else
				{
					col1 = color;
					col2 = 0x10 + color;
					col3 = 0x20 + color;
				}
			}
			return new byte[] { 0x0f, (byte)col1, (byte)col2, (byte)col3 };
		}

		static byte[] CreateDarkerPalette(byte[] pal)
		{
			// Unlike MakePalette, slot 0 here is 0x00.
			return new byte[] { 0x00, (byte)NesPalette.GetOneDarker(pal[1]), (byte)NesPalette.GetOneDarker(pal[2]), (byte)NesPalette.GetOneDarker(pal[3]) };
		}
	}
}
