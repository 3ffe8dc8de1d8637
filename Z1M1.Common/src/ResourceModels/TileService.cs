using System.Collections.Generic;
using FenvoNix.RomEditing;

namespace Z1M1.Common.ResourceModels
{
    /// <summary>
    /// Copies tiles from source images, keyed by game letter ("Z", "M"), into the tile sets of a
    /// target image editor. A set is named by its index in GetTileSets.
    /// </summary>
    public class TileService
    {
        private Dictionary<string, IRomEditor> _sources;

        public TileService(Dictionary<string, IRomEditor> sources)
        {
            _sources = sources;
        }

        /// <summary>
        /// flip is null, "h", "v" or "hv"; colorMap gives the new colour number for each old one,
        /// or is null. srcOffset and tgtOffset are added to the two tile numbers.
        /// </summary>
        public void SwapTile(string srcGame, string srcSet, int srcTile, IRomEditor target, string tgtSet, int tgtTile, string flip, int[] colorMap, int srcOffset = 0, int tgtOffset = 0)
        {
            var src = _sources[srcGame].GetTileSets()[int.Parse(srcSet)].Tiles[srcTile + srcOffset];
            var tile = new byte[16];
            for (var row = 0; row < 8; row++)
            {
                // Bytes 0-7 hold bit 0 of each row's colours and bytes 8-15 bit 1, leftmost pixel
                // in the high bit.
                var from = (flip != null && flip.Contains("v")) ? 7 - row : row;
                for (var col = 0; col < 8; col++)
                {
                    var bit = (flip != null && flip.Contains("h")) ? col : 7 - col;
                    var color = ((src[from] >> bit) & 1) | (((src[from + 8] >> bit) & 1) << 1);
                    if (colorMap != null)
                    {
                        color = colorMap[color];
                    }
                    tile[row] |= (byte)((color & 1) << (7 - col));
                    tile[row + 8] |= (byte)((color >> 1) << (7 - col));
                }
            }
            target.GetTileSets()[int.Parse(tgtSet)].Tiles[tgtTile + tgtOffset] = tile;
        }
    }
}
