using System.Linq;
using MGX.Common;
using MGX.Common.UI;

namespace LOZMX.Common.Settings
{
    /// <summary>
    /// A bit mask with bit n set when choice n is on; at least one must be on.
    /// </summary>
    public class TogglesSetting : RandoSetting
    {
        public TogglesSetting(ItemInfo itemInfo) : base(itemInfo.Flag)
        {
            Values.AddRange(Enumerable.Range(0, 1 << itemInfo.Choices.Length).Cast<object>());
            SetDefault(itemInfo.Default);
        }

        public override bool Validate()
        {
            return _value is int mask && mask != 0;
        }

        protected override object Draw(RNG rng)
        {
            return rng.GetRandomInt(1, Values.Count);
        }

        protected override object Parse(string value)
        {
            return int.Parse(value);
        }
    }
}
