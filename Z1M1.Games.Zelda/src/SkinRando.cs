/*
 * Loads the skin definitions of the given type and reskins each one, either always or on a coin
 * flip. For a chosen skin, it picks one of the skin's options, leaving out weird options unless
 * allowed. It then copies that option's tiles into the target set through the tile service.
 */
using MGX.Common;
using System.Linq;
using Z1M1.Common.ResourceModels;
using FenvoNix.RomEditing.Zelda;
using Z1M1.Common;

namespace Z1M1.Games.Zelda
{
	class SkinRando : IRandoFeature
	{
		TileService _swapper;
		ZeldaEditor _target;
		RNG _rng;
		string _type;
		bool _all;
		bool _weirds;

		public SkinRando(TileService swapper, ZeldaEditor target, RNG rng, string type, bool all, bool weirds)
		{
			_swapper = swapper;
			_target = target;
			_rng = rng;
			_type = type;
			_all = all;
			_weirds = weirds;
		}

		public void Execute()
		{
			var skins = ResourceLoader.LoadSkins(_type);
			foreach (var skin in skins)
			{
				if (_all || _rng.GetRandomBool())
				{
					RandomizeSkin(skin);
				}
			}
		}

		void RandomizeSkin(TileSwapInfo target)
		{
			var options = (_weirds) ? target.Options : target.Options.Where(s => !s.Weird);
			var source = _rng.GetRandomElement(options);

			// Tiles are paired by position, so the option's i-th tile replaces the target's i-th
			// tile.
			for (var i = 0; i < target.Tiles.Length; i++)
			{
				// An entry such as "n:x" gives the source tile index n plus a second part that is
				// passed along. A plain entry passes null instead. A missing Game falls back to
				// "Z".
				if (source.Tiles[i].Contains(":"))
				{
					var parts = source.Tiles[i].Split(':');
					_swapper.SwapTile(source.Game ?? "Z", source.Set, int.Parse(parts[0]), _target, target.Set, target.Tiles[i], parts[1], source.ColorMap);
				}
				else
				{
					_swapper.SwapTile(source.Game ?? "Z", source.Set, int.Parse(source.Tiles[i]), _target, target.Set, target.Tiles[i], null, source.ColorMap);
				}
			}
		}
	}
}
