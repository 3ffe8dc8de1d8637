/*
 * ShuffleList forwards to RNG.ShuffleList, shuffling the given list in place.
 */
using System.Collections.Generic;

namespace MGX.Common
{
    public static class Util
    {
        public static void ShuffleList<T>(RNG rng, List<T> list)
        {
            rng.ShuffleList(list);
        }
    }
}
