using System.Linq;
using MGX.Common;
using MGX.Common.UI;

namespace LOZMX.Common.Settings
{
    /// <summary>
    /// Up to 12 letters and digits, stored upper-case as the seed box shows them.
    /// </summary>
    public class SeedSetting : RandoSetting
    {
        private const string SeedChars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";

        public SeedSetting(ItemInfo itemInfo) : base(itemInfo.Flag)
        {
            SetDefault(itemInfo.Default);
        }

        public override bool Validate()
        {
            var seed = _value as string;
            return !string.IsNullOrEmpty(seed) && seed.Length <= 12 && seed.All(c => SeedChars.Contains(c));
        }

        protected override object Draw(RNG rng)
        {
            return new string(Enumerable.Range(0, 12).Select(i => SeedChars[rng.GetRandomInt(SeedChars.Length)]).ToArray());
        }

        protected override object Parse(string value)
        {
            return value;
        }
    }
}
