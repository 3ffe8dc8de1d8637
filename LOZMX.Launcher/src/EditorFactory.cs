/*
 * Maps a setting description to the editor control that displays it, choosing by the description's
 * type and passing only the fields that editor needs. SettingFactory switches on the same types to
 * build the matching setting object.
 */
using MGX.Common.UI;
using LOZMX.Launcher.ItemEditors;

namespace LOZMX.Launcher
{
    internal static class EditorFactory
    {
        public static ItemEditor CreateEditor(ItemInfo itemInfo)
        {
            switch (itemInfo.Type)
            {
                case ItemInfo.ItemType.Dropdown:
                    return new DropdownEditor(itemInfo.Label, itemInfo.Choices, itemInfo.Rand);
                case ItemInfo.ItemType.Numeric:
                    // Min, Max and Inc are nullable and read with Value, so a numeric description
                    // missing any of them throws InvalidOperationException here.
                    return new NumericEditor(itemInfo.Label, itemInfo.Min.Value, itemInfo.Max.Value, itemInfo.Inc.Value, itemInfo.Rand);
                case ItemInfo.ItemType.Seed:
                    return new SeedItemEditor(itemInfo.Label);
                case ItemInfo.ItemType.Toggles:
                    return new TogglesEditor(itemInfo.Label, itemInfo.Choices, itemInfo.ChoicesHelp);
                // Any type not listed above gets a yes/no editor.
                default:
                    return new YesNoEditor(itemInfo.Label, itemInfo.Rand);
            }
        }
    }
}
