/*
 * Turns a setting description into the setting object for its type, using the same type cases as
 * EditorFactory. Each case passes the whole description to the setting's constructor.
 */
using MGX.Common;
using MGX.Common.UI;
using LOZMX.Common.Settings;

namespace LOZMX.Launcher
{
    public static class SettingFactory
    {
        public static IRandoSetting CreateSetting(ItemInfo itemInfo)
        {
            switch (itemInfo.Type)
            {
                case ItemInfo.ItemType.Dropdown:
                    return new DropdownSetting(itemInfo);
                case ItemInfo.ItemType.Numeric:
                    return new NumericSetting(itemInfo);
                case ItemInfo.ItemType.Seed:
                    return new SeedSetting(itemInfo);
                case ItemInfo.ItemType.Toggles:
                    return new TogglesSetting(itemInfo);
                // Any type not listed gets a yes/no setting, as in EditorFactory.
                default:
                    return new YesNoSetting(itemInfo);
            }
        }
    }
}
