using System.Linq;
using MGX.Common.UI;

namespace LOZMX.Common.Settings
{
    /// <summary>
    /// The index of the chosen entry.
    /// </summary>
    public class DropdownSetting : RandoSetting
    {
        public DropdownSetting(ItemInfo itemInfo) : base(itemInfo.Flag)
        {
            Values.AddRange(Enumerable.Range(0, itemInfo.Choices.Length).Cast<object>());
            SetDefault(itemInfo.Default);
        }

        protected override object Parse(string value)
        {
            return int.Parse(value);
        }
    }
}
