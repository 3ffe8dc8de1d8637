using MGX.Common.UI;

namespace LOZMX.Common.Settings
{
    public class YesNoSetting : RandoSetting
    {
        public YesNoSetting(ItemInfo itemInfo) : base(itemInfo.Flag)
        {
            Values.Add(false);
            Values.Add(true);
            SetDefault(itemInfo.Default);
        }

        protected override string Format(object value)
        {
            return (bool)value ? "true" : "false";
        }

        protected override object Parse(string value)
        {
            return bool.Parse(value);
        }
    }
}
