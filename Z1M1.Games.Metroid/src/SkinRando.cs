/*
 * Swaps graphics skins. For each skin set loaded for the given type, it picks one option, either
 * always or on a random coin flip. Weird options can be excluded from that pick. It then copies
 * each tile of the chosen option into the matching target tile of the editor through the tile
 * service.
 */
using System.Linq;
using FenvoNix.RomEditing.Metroid;
using Z1M1.Common;
using Z1M1.Common.ResourceModels;
using MGX.Common;

namespace Z1M1.Games.Metroid
{
    internal class SkinRando : IRandoFeature
    {


        private TileService _swapper;
        private MetroidEditor _target;
        private RNG _rng;
        private string _type;
        private bool _all;
        private bool _weirds;

        public SkinRando(TileService swapper, MetroidEditor target, RNG rng, string type, bool all, bool weirds)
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
            foreach (TileSwapInfo set in ResourceLoader.LoadSkins(_type))
            {
                // With _all set, every set changes without drawing a bool; otherwise each set uses
                // one random draw.
                if (_all || _rng.GetRandomBool())
                    RandomizeSkin(set);
            }
        }

        private void RandomizeSkin(TileSwapInfo target)
        {
            var options = _weirds ? target.Options : target.Options.Where(s => !s.Weird);
            var choice = _rng.GetRandomElement(options);

            // Tiles are paired by index, so choice.Tiles needs at least as many entries as
            // target.Tiles.
            for (var i = 0; i < target.Tiles.Length; ++i)
            {
                var replacementTile = choice.Tiles[i];

                // A value such as "12:x" names source tile 12 and passes the text after the first
                // colon on; a plain number passes null instead, and int.Parse throws on
                // non-numeric text.
                if (replacementTile.Contains(":"))
                {
                    var split = replacementTile.Split(':');
                    // A choice with no Game falls back to "M".
                    _swapper.SwapTile(choice.Game ?? "M", choice.Set, int.Parse(split[0]), _target, target.Set, target.Tiles[i], split[1], choice.ColorMap, 0, 0);

                }
                else
                {
                    _swapper.SwapTile(choice.Game ?? "M", choice.Set, int.Parse(replacementTile), _target, target.Set, target.Tiles[i], null, choice.ColorMap, 0, 0);
                }
            }

        }
    }
}
