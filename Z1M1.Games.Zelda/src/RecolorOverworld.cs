/*
 * Picks random overworld palette colors and writes them into two background palettes that share
 * their third and accent colors. It then fills the 12 recorder reveal colors with a gradient from
 * the accent color toward the shared third color. Each gradient step is matched to the closest NES
 * color.
 */
using Z1M1.Common;
using MGX.Common;
using ELLEDEX.RomStudio.Common;
using FenvoNix.RomEditing.Zelda;

namespace Z1M1.Games.Zelda
{
	class RecolorOverworld : IRandoFeature
	{
		ZeldaEditor _editor;
		RNG _rng;

		public RecolorOverworld(ZeldaEditor editor, RNG rng)
		{
			_editor = editor;
			_rng = rng;
		}

		public void Execute()
		{
			var overworld = _editor.GetOverworldData();

			int first = 0;
			int second = 0;
			// A difference below 1 means equal, so this only ensures the two palettes get
			// different first colors.
			while (System.Math.Abs(first - second) < 1)
			{
				first = _rng.GetRandomInt(21, 29);
				second = _rng.GetRandomInt(21, 29);
			}
			int accent = first;
			// The accent may come from a wider range, but it must differ from both first colors.
			while (accent == first || accent == second)
			{
				accent = _rng.GetRandomInt(17, 29);
			}
			byte third = 55;
			overworld.BgrPalette2[1] = (byte)first;
			overworld.BgrPalette2[2] = third;
			overworld.BgrPalette2[3] = (byte)accent;

			overworld.BgrPalette3[1] = (byte)second;
			overworld.BgrPalette3[2] = third;
			overworld.BgrPalette3[3] = (byte)accent;

			// generate recorder reveal gradient
			var c1 = NesPalette.GetColor(third);
			var c2 = NesPalette.GetColor(accent);

			var r = c1.R - c2.R;
			var g = c1.G - c2.G;
			var b = c1.B - c2.B;

			var colors = _editor.GetOverworldData().RecorderRevealColors;
			for (var i = 0; i < 12; i++)
			{
				// Steps from the accent color toward the third color; at i = 11 the full
				// difference is added, so the last entry aims at the third color itself.
				var r1 = c2.R + (i + 1) * r / 12;
				var g1 = c2.G + (i + 1) * g / 12;
				var b1 = c2.B + (i + 1) * b / 12;

				colors[i] = (byte)NesPalette.FindMatch(r1, g1, b1);
			}
		}
	}
}
