/*
 * Engines report modes, tabs, conditions and customization groups; accept a mode, settings with a
 * flag string, configuration, customizations and user prefs; and can validate, generate, patch
 * ROMs given a folder, and write spoilers to a path.
 */
using System.Collections.Generic;
using MGX.Common.UI;

namespace MGX.Common
{
    /// <summary>
    /// What the launcher asks of a randomizer engine.
    /// </summary>
    public interface IRandoEngine
    {
        IEnumerable<MainMode> GetMainModes();
        void SetMode(string mode);
        IEnumerable<TabInfo> GetTabs();
        IEnumerable<ConditionInfo> GetConditions();
        void SetSettings(Dictionary<string, IRandoSetting> settingsDic, string flagStr);
        string[] Validate();
        void SetConfiguration(Dictionary<string, string> configDic);
        IEnumerable<CustomizationGroup> GetCustomizationGroups();
        void SetCustomizations(List<ICustomizationData> userCusts);
        void SetUserPrefs(IGamePrefs userPrefs);
        void Generate();
        void PatchRoms(string folder);
        void WriteSpoilers(string path);
        /// <summary>
        /// The result has no members of its own, so callers must cast it to use it.
        /// </summary>
        IRandoConfig GetScriptConfig();
    }
}
