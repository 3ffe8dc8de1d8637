using System;
using MGX.Common.UI;

namespace LOZMX.Common.Settings
{
    /// <summary>
    /// A whole number from Min to Max in steps of Inc.
    /// </summary>
    public class NumericSetting : RandoSetting
    {
        public NumericSetting(ItemInfo itemInfo) : base(itemInfo.Flag)
        {
            for (int i = itemInfo.Min.Value; i <= itemInfo.Max.Value; i += itemInfo.Inc.Value)
            {
                Values.Add(i);
            }
            SetDefault(itemInfo.Default);
        }

        // The numeric editor hands in a decimal; every reader unboxes an int.
        public override void SetCurrentValue(object value)
        {
            base.SetCurrentValue(value == null ? null : (object)Convert.ToInt32(value));
        }

        protected override object Parse(string value)
        {
            return int.Parse(value);
        }
    }
}
