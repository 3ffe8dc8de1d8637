using MGX.Common;

namespace Z1M1.Games.Zelda.Customization.Impls
{
    /// <summary>
    /// One palette of three colours: each is drawn from its range of NES colour numbers, or from
    /// all 64 when Randomize is set.
    /// </summary>
    public class ColorRow
    {
        public bool Randomize { get; set; }
        public int[] ColorRange0 { get; set; }
        public int[] ColorRange1 { get; set; }
        public int[] ColorRange2 { get; set; }

        public int[] PickColors(RNG rng)
        {
            return new[] { Pick(ColorRange0, rng), Pick(ColorRange1, rng), Pick(ColorRange2, rng) };
        }

        private int Pick(int[] range, RNG rng)
        {
            return Randomize ? rng.GetRandomInt(0x40) : rng.GetRandomElement(range);
        }
    }
}
