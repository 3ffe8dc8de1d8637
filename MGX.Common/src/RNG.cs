using System;
using System.Collections.Generic;
using System.Linq;

namespace MGX.Common
{
    /// <summary>
    /// Seeded random source: the same seed gives the same sequence of draws. Upper bounds are
    /// exclusive.
    /// </summary>
    public class RNG
    {
        private Random _random;

        public RNG(int seed)
        {
            _random = new Random(seed);
        }

        public int GetRandomInt(int min, int max)
        {
            return _random.Next(min, max);
        }

        public int GetRandomInt(int max)
        {
            return _random.Next(max);
        }

        public bool GetRandomBool()
        {
            return _random.Next(2) == 1;
        }

        public T GetRandomElement<T>(IEnumerable<T> items)
        {
            var list = items.ToList();
            return list[GetRandomInt(list.Count)];
        }

        /// <summary>
        /// Shuffles the list in place (Fisher-Yates).
        /// </summary>
        public void ShuffleList<T>(List<T> list)
        {
            for (int i = list.Count - 1; i > 0; i--)
            {
                int j = GetRandomInt(i + 1);
                var temp = list[i];
                list[i] = list[j];
                list[j] = temp;
            }
        }
    }
}
