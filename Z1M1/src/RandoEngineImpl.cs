/*
 * Runs a seeded item randomizer over one or both games. It reads UI definitions from embedded XML,
 * takes settings, validates them, and shuffles items into slots until the result is solvable. It
 * then produces a script config, patched ROMs and an optional spoiler log. A host is expected to
 * call SetMode, then SetSettings and the other setters, then Validate and Generate, and only then
 * PatchRoms, WriteSpoilers or GetScriptConfig, because each step reads fields filled by the
 * earlier ones. A single RNG, seeded from an MD5 of version, seed and flags, is shared by settings
 * population, the configurators, the list shuffles, the placement checks and the crossover wiring,
 * so reordering any of those calls changes the outcome for a given seed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Security.Cryptography;
using System.Xml.Linq;
using MGX.Common;
using MGX.Common.UI;

using Z1M1.Common;
using Z1M1.Common.Models;
using Z1M1.Games.Zelda;
using Z1M1.Games.Metroid;

namespace Z1M1
{
    /// <summary>
    /// Implements both the engine interface the host drives and the host interface that the
    /// configurators are handed during Build, so they can call back for the item list.
    /// </summary>
    public class RandoEngineImpl : IRandoEngine, IRandoHost
    {
        /// <summary>
        /// Every mode check is a substring test for "zelda" or "metroid", so the crossover key
        /// enables both games and the single-game keys enable one.
        /// </summary>
        private string _mode = "zelda|metroid";
        /// <summary>
        /// Mixed into the MD5 input together with seed and flags, so changing it changes both the
        /// RNG seed and the displayed hash for the same seed string.
        /// </summary>
        private static string _version = "2.2.36";

        // randomizer parameters
        private Dictionary<string, string> _configDic;
        /// <summary>
        /// Filled by the setters and read only in Generate, which passes them on to the
        /// configurators.
        /// </summary>
        private List<ICustomizationData> _userCusts;
        private Models.GamePrefs _userPrefs;
        private Models.Settings _settings;
        private Models.Rules _rules;
        private Games.Zelda.Settings _zeldaSettings;
        private Games.Metroid.Settings _metroidSettings;
        private string _seedStr;
        private string _flagStr;
        /// <summary>
        /// 0 writes no spoiler file, and 1 to 3 pick increasingly detailed line formats in
        /// WriteSpoilers.
        /// </summary>
        private int _spoilersLevel;

        // shuffling properties
        private RNG _rngMain;
        /// <summary>
        /// Keyed by item pool letter (Q, E, U, O); a false value pins that pool's items to their
        /// default slots in PerformPlacement.
        /// </summary>
        private Dictionary<string, bool> _shuffleRules;
        /// <summary>
        /// Maps a slot class (Q, E, U, O or $) to the string of item class letters that slot may
        /// receive, as built by ConvertPlacementRule.
        /// </summary>
        private Dictionary<string, string> _placementRules;
        private MGX.Common.Randomization.Arrangement _arrangement;

        // components of the shuffling
        private List<GameSlot> _gameSlots;
        /// <summary>
        /// After Generate pads it with extra items, it holds at least as many items as there are
        /// slots; PerformPlacement reshuffles it in place on every try.
        /// </summary>
        private List<GameItem> _gameItems;
        /// <summary>
        /// Slot FullName to item UID for the current attempt; cleared on each try and read by
        /// GetOtherItems, the builders and the spoiler writer.
        /// </summary>
        private Dictionary<string, string> _placementDic;
        private List<string> _itemHints;
        /// <summary>
        /// UID to item, filled once in Generate; lets code that only holds a UID from _placementDic
        /// reach the item's group, class and display.
        /// </summary>
        private Dictionary<string, GameItem> _gameItemDic;
        /// <summary>
        /// Parent key to every slot sharing that parent; slots with a null Parent are left out, so
        /// only slots with a parent can be looked up here.
        /// </summary>
        private Dictionary<string, List<GameSlot>> _parentsDic;

        // counters used to determine caps on per-area items
        private Dictionary<string, int> _questItemsPerArea;
        /// <summary>
        /// Both counters are keyed by slot Area and compared against the per-area caps in
        /// IsAllowed.
        /// </summary>
        private Dictionary<string, int> _equipItemsPerArea;
        /// <summary>
        /// Holds "area:group" strings for equipment already placed, so an area does not get two
        /// equipment items of the same group.
        /// </summary>
        private List<string> _areaEquipmentGroupList;

        // output variables
        private Games.Zelda.Configurator _zeldaBuilder;
        private Games.Metroid.Configurator _metroidBuilder;
        /// <summary>
        /// Built at the end of Generate and later extended with item graphics in GetScriptConfig.
        /// </summary>
        private ScriptConfig _generatedConfig;


        #region Interface Implementation: IRandoEngine
        /// <summary>
        /// Builds one group per Group element and one customization per Item element in document
        /// order. Key and Name are required attributes: reading Value on a missing attribute
        /// throws.
        /// </summary>
        public IEnumerable<CustomizationGroup> GetCustomizationGroups()
        {
            var cgList = new List<CustomizationGroup>();

            // Read the standard customizaion definitions from the XML file in the embedded resource.
            var xdoc = ResourceClient.ReadAsXml("Z1M1.Resources.CustomizationDefs.xml");
            var cgXmlList = xdoc.Elements("Group");

            // For each group, read it from XML and store in a CustomizationGroup object.
            // Each group will be a tab on the Customs window.
            foreach (var cgXml in cgXmlList)
            {
                var cg = new CustomizationGroup();
                cg.Key = cgXml.Attribute("Key").Value;
                cg.Name = cgXml.Attribute("Name").Value;

                foreach (var cXml in cgXml.Elements("Item"))
                {
                    var c = new Customization();
                    c.Key = cXml.Attribute("Key").Value;
                    c.Name = cXml.Attribute("Name").Value;

                    // The pattern match skips the assignment when the attribute is absent.
                    // Type.GetType returns null for a name it cannot resolve, so a misspelled type
                    // leaves a null type rather than failing here.
                    if (cXml.Attribute("EditorType")?.Value is string editorTypeStr)
                    {
                        c.EditorType = Type.GetType(editorTypeStr);
                    }

                    if (cXml.Attribute("ModelType")?.Value is string modelTypeStr)
                    {
                        c.ModelType = Type.GetType(modelTypeStr);
                    }

                    cg.Customizations.Add(c);
                }

                cgList.Add(cg);
            }

            return cgList;
        }

        public IEnumerable<MainMode> GetMainModes()
        {
            // The Key values are what SetMode receives, and the substring tests elsewhere rely on
            // them containing "zelda" and/or "metroid".
            return new List<MainMode>()
            {
                new MainMode(){ Key = "zelda|metroid", Display = "Crossover" },
                new MainMode(){ Key = "zelda", Display = "Zelda Only" },
                new MainMode(){ Key = "metroid", Display = "Metroid Only" }
            };
        }

        public void SetMode(string mode)
        {
            // A null mode falls back to crossover, so every later Contains check still has a
            // string to test.
            _mode = mode ?? "zelda|metroid";
        }

        /// <summary>
        /// BuildTabs filters by the current mode, so SetMode has to be called before this for
        /// per-game tabs and options to show correctly.
        /// </summary>
        public IEnumerable<TabInfo> GetTabs()
        {
            var xml = ResourceClient.ReadAsXml("Z1M1.Resources.Tabs.xml");
            var helpXml = ResourceClient.ReadAsXml("Z1M1.Resources.Help.xml");
            return BuildTabs(xml, helpXml);
        }

        public IEnumerable<ConditionInfo> GetConditions()
        {
            // No conditions are offered; the empty list lets callers enumerate without a null
            // check.
            return new List<ConditionInfo>();
        }

        public void SetConfiguration(Dictionary<string, string> configDic)
        {
            _configDic = configDic;
        }

        public void SetCustomizations(List<ICustomizationData> userCusts)
        {
            _userCusts = userCusts;
        }

        /// <summary>
        /// The "as" cast yields null for any other prefs type, and Generate later calls
        /// ToZeldaPrefs and ToMetroidPrefs on this field.
        /// </summary>
        public void SetUserPrefs(MGX.Common.IGamePrefs userPrefs)
        {
            _userPrefs = userPrefs as Models.GamePrefs;
        }

        /// <summary>
        /// Both the "seed" and "spoiler_log_level" keys must be present; the casts assume they
        /// return a string and an int.
        /// </summary>
        public void SetSettings(Dictionary<string, IRandoSetting> settingsDic, string flagStr)
        {
            _seedStr = (string)settingsDic["seed"].GetFinalValue(null);
            _spoilersLevel = (int)settingsDic["spoiler_log_level"].GetFinalValue(null);

            // Pads odd-length flag strings to even length. For example "ABC" becomes "ABC " before
            // it is stored, hashed and written to the spoiler log.
            if (flagStr.Length % 2 == 1)
            {
                flagStr += " ";
            }
            _flagStr = flagStr;

            // The RNG depends on version, seed and the padded flags, so it has to be created after
            // _flagStr is set and before any Populate call that draws from it.
            _rngMain = CreateSeededRng();

            // The Populate calls share _rngMain, so their order fixes which random values each
            // settings object receives; game settings not in the mode stay at their defaults
            // without drawing from the RNG.
            _settings = new();
            _settings.Populate(_rngMain, settingsDic);

            _zeldaSettings = new();
            if (_mode.Contains("zelda"))
            {
                _zeldaSettings.Populate(_rngMain, settingsDic);
            }

            _metroidSettings = new();
            if (_mode.Contains("metroid"))
            {
                _metroidSettings.Populate(_rngMain, settingsDic);
            }

            // Rules are populated without the RNG, so placing them last does not affect the random
            // sequence.
            _rules = new();
            _rules.Populate(settingsDic);
        }

        /// <summary>
        /// Returns every problem found rather than stopping at the first; an empty array means
        /// Generate may proceed.
        /// </summary>
        public string[] Validate()
        {
            var msgList = new List<string>();
            int shuffledTypes = 0;

            if (_rules.ShuffleQuest) shuffledTypes++;
            if (_rules.ShuffleEquip) shuffledTypes++;
            if (_rules.ShuffleUpgrade) shuffledTypes++;
            if (_rules.ShuffleOther) shuffledTypes++;

            // With only one pool shuffled, for example only ShuffleQuest true, shuffledTypes is 1
            // and the settings are rejected.
            if (shuffledTypes < 2)
            {
                msgList.Add("Not enough item types being shuffled. Please ensure that at least two item types can be shuffled.");
            }

            var qval = _rules.QuestSlots;
            var eval = _rules.EquipSlots;
            var uval = _rules.UpgradeSlots;
            var oval = _rules.OtherSlots;
            var sval = _rules.ShopSlots;

            // The OR of all slot-class masks must equal exactly 15, meaning each of bits 1, 2, 4
            // and 8 is allowed somewhere. For example quest slots 3 and all others 0 gives 3,
            // which is rejected.
            if ((qval | eval | uval | oval | sval) != (1 | 2 | 4 | 8))
            {
                msgList.Add("Item placement rules are too limited. Please ensure that all item types have places to go.");
            }
            // Totem and triforce bounds are only checked for games included in the mode, since
            // settings for an excluded game are never populated.
            if (_mode.Contains("metroid"))
            {
                if (_metroidSettings.MaxTotems < _metroidSettings.MinTotems)
                {
                    msgList.Add("Max number of totems required cannot be less than min number of totems required.");
                }
            }
            if (_mode.Contains("zelda"))
            {
                if (_zeldaSettings.MaxPieces < _zeldaSettings.MinPieces)
                {
                    msgList.Add("Max number of triforce pieces required cannot be less than min number of triforce pieces required.");
                }
            }
                
            return msgList.ToArray();
        }

        /// <summary>
        /// Resets all placement state, so a repeated Generate starts fresh, while builders and the
        /// RNG carry over from earlier calls.
        /// </summary>
        public void Generate()
        {
            _arrangement = new MGX.Common.Randomization.Arrangement();
            _gameSlots = new List<GameSlot>();
            _gameItems = new List<GameItem>();
            _placementDic = new Dictionary<string, string>();
            _itemHints = new List<string>();
            _gameItemDic = new Dictionary<string, GameItem>();
            _questItemsPerArea = new Dictionary<string, int>();
            _equipItemsPerArea = new Dictionary<string, int>();
            _areaEquipmentGroupList = new List<string>();

            var modules = new List<IGameModule>();
            bool doZelda = _mode.Contains("zelda");
            bool doMetroid = _mode.Contains("metroid");

            // Create and initialize the configurators.
            if (doZelda)
            {
                // Needs "zelda.rom" in the configuration dictionary and user prefs to be set;
                // Initialize must run before GetGoals, GetSlots and GetMainItems are read below.
                _zeldaBuilder = new Games.Zelda.Configurator(
                    _configDic["zelda.rom"], _rngMain, _settings, _zeldaSettings);
                _zeldaBuilder.SetUserPrefs(_userPrefs.ToZeldaPrefs());
                _zeldaBuilder.SetCustomizations(_userCusts);
                _zeldaBuilder.Initialize();
 
                modules.Add(_zeldaBuilder);
            }

            if (doMetroid)
            {
                // The last argument tells the Metroid configurator whether Zelda is absent. Zelda
                // is added to modules first, which fixes the order of slots, items and extra
                // items.
                _metroidBuilder = new Games.Metroid.Configurator(
                    _configDic["metroid.rom"], _rngMain, _settings, _metroidSettings, !doZelda);
                _metroidBuilder.SetUserPrefs(_userPrefs.ToMetroidPrefs());
                _metroidBuilder.SetCustomizations(_userCusts);
                _metroidBuilder.Initialize();

                modules.Add(_metroidBuilder);
            }

            // Collect the item slots and items from the configurators.
            foreach (var m in modules)
            {
                // Each module's goals become static requirements that the arrangement checks
                // together with the placements.
                foreach (var r in m.GetGoals())
                {
                    _arrangement.AddStaticReq(r);
                }

                _gameSlots.AddRange(m.GetSlots());

                _gameItems.AddRange(m.GetMainItems());
            }

            // Group the slots that share a parent.
            _parentsDic = _gameSlots.Where(s => s.Parent != null)
                .GroupBy(s => s.Parent)
                .ToDictionary(g => g.Key, g => g.ToList());

            // Add extra items until every slot can be filled.
            int moduleIndex = 0;
            // Extra items are requested one call at a time, rotating through the modules in order
            // (Zelda first in crossover) until the item count reaches the slot count.
            while (_gameSlots.Count > _gameItems.Count)
            {
                _gameItems.AddRange(modules[moduleIndex].GetExtraItems(1));
                moduleIndex = (moduleIndex + 1) % modules.Count;
            }

            // Assign UIDs and populate the item dictionary.
            int uid = 1000;

            // UIDs are "#1000", "#1001" and so on in list order, assigned once before shuffling so
            // they stay fixed across placement tries.
            foreach (var item in _gameItems)
            {
                item.UID = string.Format("#{0}", uid);
                _gameItemDic[item.UID] = item;
                uid++;
            }

            _shuffleRules = new()
            {
                { "Q", _rules.ShuffleQuest },
                { "E", _rules.ShuffleEquip },
                { "U", _rules.ShuffleUpgrade },
                { "O", _rules.ShuffleOther }
            };

            // Other slots take Q, E and U item classes by their bits, while bit 8 expands to the
            // three letters C, D and R. Shop slots use the "$" key.
            _placementRules = new()
            {
                { "Q", ConvertPlacementRule(_rules.QuestSlots) },
                { "E", ConvertPlacementRule(_rules.EquipSlots) },
                { "U", ConvertPlacementRule(_rules.UpgradeSlots) },
                { "O", ConvertPlacementRule(_rules.OtherSlots) },
                { "$", ConvertPlacementRule(_rules.ShopSlots) }
            };

            // Perform the item placement...
            bool isValid = false;
            int attempts = 0;
            // When set, every item, not just the goal, must be reachable for a placement to count
            // as valid.
            var canGetAllItems = _settings.CanGetAllItems;

            // Up to 100 outer attempts, each of which runs PerformPlacement with up to 100 tries
            // of its own. A placement that fits the slot rules can still fail the solvability
            // checks, which triggers another attempt.
            while (!isValid && attempts < 100)
            {
                // ...until we get something working.
                if (PerformPlacement())
                {
                    // Build must run after the placements are added and before any solvability
                    // query.
                    _arrangement.Build();

                    isValid = true;
                    if (doZelda)
                    {
                        isValid = isValid && _arrangement.IsRequirementSolvable("zelda.princess");
                    }
                    if (doMetroid)
                    {
                        isValid = isValid && _arrangement.IsRequirementSolvable("metroid.killBrain");
                    }

                    if (isValid && canGetAllItems)
                    {
                        foreach (var gi in _gameItems)
                        {
                            // Stops at the first unreachable item, leaving isValid false so the
                            // outer loop retries.
                            isValid &= _arrangement.IsRequirementSolvable(gi.FullName);
                            if (!isValid) break;
                        }
                    }
                }
                attempts++;
            }

            // Report if a solution wasn't found.
            if (!isValid)
            {
                // Reached after 100 attempts with no placement that is both complete and solvable.
                throw new CodedException("no-solution");
            }

            // Build the script config once we have a successful placement.
            var sc = CreateConfiguration(doMetroid && doZelda);

            // Links each quest item's UID to the UID of the compass whose Locates matches that
            // item's FullName; quest items without a matching compass get no entry.
            var compassList = _gameItems.Where(i => i.Group == "compass").ToList();
            foreach (var questItem in _gameItems.Where(i => i.Class == "Q"))
            {
                var compass = compassList.Find(c => c.Locates == questItem.FullName);
                if (compass != null)
                {
                    sc.QuestItems[questItem.UID] = compass.UID;
                }
            }

            // Handle "extra" configuration options.
            sc.StartGame = (doZelda ? "zelda" : "metroid");

            // ContinuesMode 1 to 6 maps to 20, 10, 5, 2, 1 and 0 deaths. Any other value, such as
            // 0, leaves DeathsAllowed at the config's default.
            if (_settings.ContinuesMode == 1) sc.DeathsAllowed = 20;
            else if (_settings.ContinuesMode == 2) sc.DeathsAllowed = 10;
            else if (_settings.ContinuesMode == 3) sc.DeathsAllowed = 5;
            else if (_settings.ContinuesMode == 4) sc.DeathsAllowed = 2;
            else if (_settings.ContinuesMode == 5) sc.DeathsAllowed = 1;
            else if (_settings.ContinuesMode == 6) sc.DeathsAllowed = 0;

            sc.ShowObtainedItem = _userPrefs.DisplayItemName;

            if (sc.Games.Zelda != null)
            {
                sc.Games.Zelda.ShowExitSpots = _settings.ShowExits;
                // Item spots are shown with the value 4 when enabled and 0 when off.
                sc.Games.Zelda.ShowItemSpots = (_settings.ShowItems ? 4 : 0);
                sc.Games.Zelda.HealthAfterDeath = _settings.HealthAfterDeath;
                sc.Games.Zelda.UpALikeDying = _settings.UpALikeDeath;
                sc.Games.Zelda.DisableMusic = _userPrefs.DisableMusic;
                sc.Games.Zelda.DisableBeeps = _userPrefs.DisableBeeping;
                sc.Games.Zelda.GoodEffects = _settings.GoodEffects;
                sc.Games.Zelda.EvilEffects = _settings.EvilEffects;
                // LoseItemMode scales by ten, so mode 3 gives an ItemLossChance of 30.
                sc.Games.Zelda.ItemLossChance = _settings.LoseItemMode * 10;
            }
            if (sc.Games.Metroid != null)
            {
                sc.Games.Metroid.ShowExitSpots = _settings.ShowExits;
                sc.Games.Metroid.ShowItemSpots = (_settings.ShowItems ? 4 : 0);
                sc.Games.Metroid.HealthAfterDeath = _settings.HealthAfterDeath;
                sc.Games.Metroid.UpALikeDying = _settings.UpALikeDeath;
                sc.Games.Metroid.DisableMusic = _userPrefs.DisableMusic;
                sc.Games.Metroid.DisableBeeps = _userPrefs.DisableBeeping;
                sc.Games.Metroid.GoodEffects = _settings.GoodEffects;
                sc.Games.Metroid.EvilEffects = _settings.EvilEffects;
                sc.Games.Metroid.ItemLossChance = _settings.LoseItemMode * 10;
            }

            sc.Version = _version;
            sc.Seed = _seedStr;
            sc.Flags = _flagStr;
            // The hash comes from the same MD5 as the RNG seed, so it identifies the version, seed
            // and flags combination behind this result.
            sc.Hash = CreateHashCode();

            _generatedConfig = sc;
        }

        /// <summary>
        /// Only configurators created by Generate patch; the null-conditional calls skip any game
        /// that was never built.
        /// </summary>
        public void PatchRoms(string folder)
        {
            _zeldaBuilder?.PatchRom(folder);
            _metroidBuilder?.PatchRom(folder);
        }

        public void WriteSpoilers(string path)
        {
            // The old file is deleted even when the spoiler level is 0, so no earlier spoiler log
            // stays next to a new seed.
            if (File.Exists(path))
            {
                File.Delete(path);
            }

            if (_spoilersLevel > 0)
            {
                var friendlyLine = "";
                // The format index 0 is the game, 1 the area name, 2 the location and slot name,
                // and 3 the item display. For example, level 2 produces "zelda: AreaName contains
                // Item".
                if (_spoilersLevel == 1) friendlyLine = "{0} contains {3}";
                if (_spoilersLevel == 2) friendlyLine = "{0}: {1} contains {3}";
                if (_spoilersLevel == 3) friendlyLine = "{0}: {1}, {2} contains {3}";

                var lines = new List<string>();
                lines.Add("Version: " + _version);
                lines.Add("Flagset: " + _flagStr);
                lines.Add("Seed: " + _seedStr);
                lines.Add("");
                lines.Add("Item placement:");
                lines.Add("");

                // Descending game order puts "zelda" slots before "metroid" slots, then sorts by
                // area and location within each game.
                var locInfoList = _gameSlots
                    .OrderByDescending(s => s.Game)
                    .ThenBy(s => s.Area)
                    .ThenBy(s => s.Location);

                foreach (var locInfo in locInfoList)
                {
                    // Indexing assumes every slot received an item in the successful placement; a
                    // slot without an entry would throw here.
                    var itemUID = _placementDic[locInfo.FullName];
                    var itemInfo = _gameItemDic[itemUID];

                    var locName = locInfo.Location + " (" + locInfo.Name + ")";
                    var location = string.Format(friendlyLine, locInfo.Game, locInfo.AreaName, locName, itemInfo.Display);
                    lines.Add(location);
                }
                lines.Add("");

                if (_mode.Contains("zelda"))
                {
                    // Zelda-specific spoiler lines come from the configurator built in Generate,
                    // so this needs Generate to have run in a Zelda mode.
                    lines.AddRange(_zeldaBuilder.GetSpoilers());
                }

                lines.Add("Entrance requirements:");
                lines.Add("");

                // Entrance requirements are read from the generated config, so WriteSpoilers is
                // only meaningful after Generate.
                if (_generatedConfig.Games.Metroid != null)
                {
                    lines.Add("Totems needed: " + _generatedConfig.Games.Metroid.TotemsForTourian);
                }

                if (_generatedConfig.Games.Zelda != null)
                {
                    lines.Add("Triforce pieces needed: " + _generatedConfig.Games.Zelda.TriforcesFor9);
                }
                lines.Add("");

                File.WriteAllLines(path, lines);
            }
        }

        /// <summary>
        /// Prefixing graphics keys with the game name keeps keys that exist in both games apart.
        /// Calling this again overwrites the same keys rather than adding new ones.
        /// </summary>
        public IRandoConfig GetScriptConfig()
        {
            if (_mode.Contains("zelda"))
            {
                foreach (var kvp in _zeldaBuilder.GetItemGraphics())
                {
                    _generatedConfig.ItemGraphics[string.Format("zelda:{0}", kvp.Key)] = kvp.Value;
                }
            }
            if (_mode.Contains("metroid"))
            {
                foreach (var kvp in _metroidBuilder.GetItemGraphics())
                {
                    _generatedConfig.ItemGraphics[string.Format("metroid:{0}", kvp.Key)] = kvp.Value;
                }
            }

            return _generatedConfig;
        }

        #endregion

        #region Interface Implementation: IRandoHost
        IEnumerable<GameItem> IRandoHost.GetGameItems()
        {
            // Returns the live list, which PerformPlacement reorders on each try, so its order
            // reflects the last shuffle.
            return _gameItems;
        }

        #endregion


        #region Helper Methods: BuildTabs()
        /// <summary>
        /// Help text is loaded first because BuildItems looks it up by key for both item help and
        /// choice help.
        /// </summary>
        private List<TabInfo> BuildTabs(XElement tabsXml, XElement helpXml)
        {
            // Create a dictionary to hold the help text
            var itemHelp = new Dictionary<string, string>();
            foreach (var itemXml in helpXml.Elements("Item"))
            {
                var key = itemXml.Attribute("Key").Value;
                var desc = itemXml.Attribute("Desc").Value;
                itemHelp[key] = desc;
            }

            // Create the tabs
            var tabList = new List<TabInfo>();
            foreach (var tabXml in tabsXml.Elements("Tab"))
            {
                var game = tabXml.Attribute("Game")?.Value;
                // A tab without a Game attribute always appears. A tab tagged with a game appears
                // only when the mode contains it, so crossover mode shows both games' tabs.
                if (game == null || _mode.Contains(game))
                {
                    var tab = new TabInfo();
                    tab.Text = tabXml.Attribute("Text").Value;
                    tab.Sections = BuildSections(itemHelp, tabXml);
                    tabList.Add(tab);
                }
            }

            return tabList;
        }

        private List<SectionInfo> BuildSections(Dictionary<string, string> itemHelp, XElement parentNode)
        {
            var sectList = new List<SectionInfo>();

            foreach (var secXml in parentNode.Elements("Section"))
            {
                var sect = new SectionInfo();
                // Cols is required; taking Value of a missing integer attribute throws.
                sect.Cols = secXml.ReadAttributeAsInt("Cols").Value;
                sect.Text = secXml.ReadAttribute("Text");
                sect.Items = BuildItems(itemHelp, secXml);

                sectList.Add(sect);
            }

            return sectList;
        }

        private List<ItemInfo> BuildItems(Dictionary<string, string> itemHelp, XElement parentNode)
        {
            var itList = new List<ItemInfo>();

            foreach (var itemXml in parentNode.Elements("Item"))
            {
                var item = new ItemInfo();
                item.Key = itemXml.ReadAttribute("Key");

                item.Group = itemXml.ReadAttribute("Group");

                item.Col = itemXml.ReadAttributeAsInt("Col").Value;
                item.Row = itemXml.ReadAttributeAsInt("Row").Value;

                var typeStr = itemXml.ReadAttribute("Type");
                // The Type attribute is parsed case-insensitively, so "checkbox" and "CheckBox"
                // are treated alike. An unknown name throws.
                item.Type = (ItemInfo.ItemType)Enum.Parse(typeof(ItemInfo.ItemType), typeStr, true);

                // Items are enabled unless the XML says otherwise. The mode-specific overrides
                // below replace this value for their keys.
                item.Enabled = itemXml.ReadAttributeAsBool("Enabled") ?? true;

                item.Label = itemXml.ReadAttribute("Label");
                item.Default = itemXml.ReadAttribute("Default");

                item.Choices = itemXml.ReadAttributeAsStringArray("Choices");
                // Each ChoicesHelp entry is a key into the help dictionary; a key not present
                // there throws KeyNotFoundException.
                item.ChoicesHelp = itemXml.ReadAttributeAsStringArray("ChoicesHelp")
                    .Select(h => itemHelp[h])
                    .ToArray();

                item.Pool = itemXml.ReadAttributeAsStringArray("Pool");
                item.Num = itemXml.ReadAttributeAsInt("Num");
                item.Purposes = itemXml.ReadAttributeAsStringArray("Purposes");
                item.Disallowed = itemXml.ReadAttributeAsStringArray("Disallowed");

                item.Min = itemXml.ReadAttributeAsInt("Min");
                item.Max = itemXml.ReadAttributeAsInt("Max");
                item.Inc = itemXml.ReadAttributeAsInt("Inc");

                item.Flag = (itemXml.ReadAttribute("Flag") == "true");
                item.Pref = (itemXml.ReadAttribute("Pref") == "true");
                item.Rand = (itemXml.ReadAttribute("Rand") == "true");

                // Help is optional per item, unlike ChoicesHelp, and items without a help entry
                // are left without help.
                if (itemHelp.ContainsKey(item.Key))
                {
                    item.Help = itemHelp[item.Key];
                }

                // Distribution and exit-spot options apply only to crossover, while the level-9
                // and hint options need Zelda. These checks override whatever Enabled the XML
                // gave.
                if (item.Key == "distro_mode")
                {
                    item.Enabled = _mode == "zelda|metroid";
                }

                if (item.Key == "items_in_9")
                {
                    item.Enabled = _mode.Contains("zelda");
                }

                if (item.Key == "show_exit_spots")
                {
                    item.Enabled = _mode == "zelda|metroid";
                }

                if (item.Key == "hint_mode")
                {
                    item.Enabled = _mode.Contains("zelda");
                }

                itList.Add(item);
            }

            return itList;
        }

        /// <summary>
        /// Resets both per-area counters to zero for the fourteen area keys used here. PlaceItem
        /// and IsAllowed index these counters by slot.Area, so any slot that receives quest or
        /// equipment items must use one of these keys.
        /// </summary>
        private void InitItemCountsPerArea()
        {
            _questItemsPerArea["0"] = 0;
            _questItemsPerArea["1"] = 0;
            _questItemsPerArea["2"] = 0;
            _questItemsPerArea["3"] = 0;
            _questItemsPerArea["4"] = 0;
            _questItemsPerArea["5"] = 0;
            _questItemsPerArea["6"] = 0;
            _questItemsPerArea["7"] = 0;
            _questItemsPerArea["8"] = 0;
            _questItemsPerArea["9"] = 0;
            _questItemsPerArea["B"] = 0;
            _questItemsPerArea["K"] = 0;
            _questItemsPerArea["N"] = 0;
            _questItemsPerArea["R"] = 0;

            _equipItemsPerArea["0"] = 0;
            _equipItemsPerArea["1"] = 0;
            _equipItemsPerArea["2"] = 0;
            _equipItemsPerArea["3"] = 0;
            _equipItemsPerArea["4"] = 0;
            _equipItemsPerArea["5"] = 0;
            _equipItemsPerArea["6"] = 0;
            _equipItemsPerArea["7"] = 0;
            _equipItemsPerArea["8"] = 0;
            _equipItemsPerArea["9"] = 0;
            _equipItemsPerArea["B"] = 0;
            _equipItemsPerArea["K"] = 0;
            _equipItemsPerArea["N"] = 0;
            _equipItemsPerArea["R"] = 0;
        }

        /// <summary>
        /// Turns a bitmask into class letters: 1 gives Q, 2 gives E, 4 gives U and 8 gives CDR. For
        /// example 5 becomes "QU", 15 becomes "QECDR" with U inserted after E, and 0 gives an empty
        /// string that matches no class.
        /// </summary>
        private string ConvertPlacementRule(int ruleVal)
        {
            string outVal = "";
            if ((ruleVal & 1) == 1)
                outVal += "Q";

            if ((ruleVal & 2) == 2)
                outVal += "E";

            if ((ruleVal & 4) == 4)
                outVal += "U";

            if ((ruleVal & 8) == 8)
                outVal += "CDR";

            return outVal;
        }

        /// <summary>
        /// Each try gives up as soon as some slot has no allowed item. It returns true only when
        /// every item got a slot, and false after 100 failed tries.
        /// </summary>
        private bool PerformPlacement()
        {
            bool isPlaced = false;
            int tries = 0;

            while (!isPlaced && tries < 100)
            {
                // Initialize variables that may have been used in a previous attempt
                _arrangement.ClearPlacements();
                _placementDic.Clear();
                _itemHints.Clear();
                _areaEquipmentGroupList.Clear();
                InitItemCountsPerArea();

                // Prepare for a placement attempt
                Util.ShuffleList(_rngMain, _gameItems);
                Util.ShuffleList(_rngMain, _gameSlots);
                var remainingItems = new List<GameItem>(_gameItems);
                var remainingSlots = new List<GameSlot>(_gameSlots);

                // Place the user-selected constant items
                foreach (var item in _gameItems)
                {
                    // Items from pools that are not shuffled go back to the slot in their own game
                    // whose Default matches the item key. If no such slot remains, the item joins
                    // the general pool below.
                    if (!_shuffleRules[item.Pool])
                    {
                        var slot = remainingSlots.Find(s => s.Game == item.Game && s.Default == item.Key);
                        if (slot != null)
                        {
                            PlaceItem(item, slot);
                            remainingItems.Remove(item);
                            remainingSlots.Remove(slot);
                        }
                    }
                }

                // Place free items
                if (_zeldaSettings.FreeItem > 0)
                {
                    // The FreeItem setting indexes a static list of item names, and the item goes
                    // into the slot the configurator reports as its free slot. This is skipped if
                    // either is no longer available.
                    var itemName = StaticData.FreeZeldaItems[_zeldaSettings.FreeItem];
                    var item = remainingItems.Find(i => i.FullName == itemName);
                    var slotName = _zeldaBuilder.GetFreeSlotName();
                    var slot = remainingSlots.Find(i => i.FullName == slotName);

                    if (item != null && slot != null)
                    {
                        PlaceItem(item, slot);
                        remainingItems.Remove(item);
                        remainingSlots.Remove(slot);
                    }
                }
                if (_metroidSettings.FreeItem > 0)
                {
                    var itemName = StaticData.FreeMetroidItems[_metroidSettings.FreeItem];
                    var item = remainingItems.Find(i => i.FullName == itemName);
                    var slotName = _metroidBuilder.GetFreeSlotName();
                    var slot = remainingSlots.Find(i => i.FullName == slotName);

                    if (item != null && slot != null)
                    {
                        PlaceItem(item, slot);
                        remainingItems.Remove(item);
                        remainingSlots.Remove(slot);
                    }
                }

                // Place the rest of the items
                foreach (var slot in remainingSlots)
                {
                    // Greedy pass: each slot in shuffled order takes the first remaining item that
                    // IsAllowed accepts. IsAllowed can consume random numbers, so even the checks
                    // affect later results.
                    var item = remainingItems
                        .Where(i => IsAllowed(slot, i))
                        .FirstOrDefault();

                    // One slot with no acceptable item ends this try. The items still unplaced
                    // make the check below fail.
                    if (item == null)
                    {
                        break;
                    }
                    else
                    {
                        PlaceItem(item, slot);
                        remainingItems.Remove(item);
                    }
                }

                // Check to see if that actually worked
                if (remainingItems.Count == 0)
                {
                    isPlaced = (remainingItems.Count == 0);
                }

                tries++;
            }

            return isPlaced;
        }

        /// <summary>
        /// Records a placement in the arrangement and the slot map, and updates the per-area
        /// counters that IsAllowed compares against caps. Equipment also adds a hint string made of
        /// the slot and item Helpful texts, which Zelda's Build later receives.
        /// </summary>
        private void PlaceItem(GameItem item, GameSlot slot)
        {
            _arrangement.AddPlacement(new MGX.Common.Randomization.Types.Placement
            {
                Slot = slot.FullName,
                Item = item.FullName
            });

            _placementDic[slot.FullName] = item.UID;

            if (item.Pool == "E")
            {
                // Uses the same "area:group" key format that IsAllowed checks. For example area
                // "3" with group "x" stores "3:x".
                var areaGroup = slot.Area + ":" + item.Group;
                _areaEquipmentGroupList.Add(areaGroup);
                _equipItemsPerArea[slot.Area]++;
                _itemHints.Add(slot.Helpful + " " + item.Helpful);
            }

            if (item.Pool == "Q")
            {
                _questItemsPerArea[slot.Area]++;
            }
        }

        /// <summary>
        /// Returns false at the first rule the slot/item pair breaks. The distribution check runs
        /// first and draws from the RNG only for same-game quest, equipment or upgrade items.
        /// </summary>
        private bool IsAllowed(GameSlot slot, GameItem item)
        {
            // If Distro Mode makes it less likely for items to be placed in their native game and the game slot and item align, perform a separate random check
            if ((_settings.DistroMode > 0) && (slot.Game == item.Game))
            {
                if (item.Class == "Q" || item.Class == "E" || item.Class == "U")
                {
                    // DistroMode 1 uses 60 and any higher mode 90; a draw from GetRandomInt(0,
                    // 100) below that value rejects the same-game placement.
                    int chance = (_settings.DistroMode == 1 ? 60 : 90);
                    if (_rngMain.GetRandomInt(0, 100) < chance)
                    {
                        return false;
                    }
                }
            }

            if (slot.InShop && item.Price == null)
            {
                // Shop slot, item has no price
                return false;
            }

            if (slot.OnlyMains && !item.IsMain)
            {
                // Slot only takes main items
                return false;
            }

            // A slot class missing from _placementRules would throw here. String containment means
            // class "C" passes whenever the rule includes "CDR".
            if (!_placementRules[slot.Class].Contains(item.Class))
            {
                // Item placement rule violated
                return false;
            }

            // Slots sharing a parent cannot hold two items of the same group. Slots without a
            // parent fall back to the area-wide check for equipment only.
            if (slot.Parent != null)
            {
                // Location may not have item of same display type
                foreach (var otherUID in GetOtherItems(slot))
                {
                    if (_gameItemDic[otherUID].Group == item.Group)
                    {
                        return false;
                    }
                }
            }
            else if (item.Class == "E")
            {
                // Area may not have more than one equipment item of same display type
                var areaGroup = slot.Area + ":" + item.Group;
                if (_areaEquipmentGroupList.Contains(areaGroup))
                {
                    return false;
                }
            }

            // Zelda slots whose name starts with "9" only accept the compass named "compass9"
            // among compasses.
            if (slot.Game == "zelda" && slot.Name.StartsWith("9"))
            {
                if (item.Group == "compass" && item.Name != "compass9")
                {
                    // Location requires the level 9 compass
                    return false;
                }
                // ItemsInLevel9 is cumulative. Above 0 it bars quest items, above 1 it adds
                // mandatory equipment, above 2 optional equipment, and above 3 upgrades. For
                // example, a value of 2 still allows optional equipment and upgrades.
                if (item.Class == "Q" && _settings.ItemsInLevel9 > 0)
                {
                    // Location may not have a quest item
                    return false;
                }
                else if (item.Class == "E")
                {
                    if (!StaticData.OptionalEquipment.Contains(item.FullName))
                    {
                        if (_settings.ItemsInLevel9 > 1)
                        {
                            // Location may not have mandatory equipment
                            return false;
                        }
                    }
                    else if (_settings.ItemsInLevel9 > 2)
                    {
                        // Location may not have optional equipment
                        return false;
                    }
                }
                else if (item.Class == "U" && _settings.ItemsInLevel9 > 3)
                {
                    // Location may not have an upgrade item
                    return false;
                }
            }

            // The cap is tested for equality, so placement stops once a count reaches
            // MaxQuestPerArea.
            if (item.Class == "Q" && _questItemsPerArea[slot.Area] == _settings.MaxQuestPerArea)
            {
                // Area already has max number of quest items
                return false;
            }

            if (item.Class == "E")
            {
                var equipCount = _equipItemsPerArea[slot.Area];
                if (slot.Area == "0")
                {
                    // Area "0" gets one extra equipment item. For example MaxEquipPerArea 2 allows
                    // 3 there and 2 elsewhere.
                    if (equipCount == _settings.MaxEquipPerArea + 1)
                    {
                        // Area 0 already has max number of equipment items
                        return false;
                    }
                }
                else if (equipCount == _settings.MaxEquipPerArea)
                {
                    // Area already has max number of equipment items
                    return false;
                }
            }

            // Take Any slots accept only optional items: no quest items, no mandatory equipment
            // and not the bait item.
            if (slot.TakeAny)
            {
                // Only optional items can go in the Take Anys
                if (item.Class == "Q")
                {
                    return false;
                }
                if (item.Class == "E" && !StaticData.OptionalEquipment.Contains(item.FullName))
                {
                    return false;
                }
                if (item.FullName == "zelda.bait")
                {
                    return false;
                }

                // They can't get an item of the same class in another Take Any
                // If there isn't already a Take Any placed, this won't return a string so there's no conflict
                var firstPlacedTakeAny = GetOtherItems(slot).FirstOrDefault();
                // Only the first already-filled sibling is compared, so a second Take Any item
                // must have a different class from that one.
                if (firstPlacedTakeAny != null)
                {
                    // If there is a Take Any placed, tell us what its item object is
                    var otherItem = _gameItemDic[firstPlacedTakeAny];
                    // If they match classes, disallow the item
                    if (item.Class == otherItem.Class)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Lazily yields the UIDs of items already placed in other slots that share this slot's
        /// parent. It reads _placementDic when enumerated, so it reflects placements made up to
        /// that point.
        /// </summary>
        private IEnumerable<string> GetOtherItems(GameSlot slot)
        {
            return _parentsDic[slot.Parent]
                .Where(s => s != slot && _placementDic.ContainsKey(s.FullName))
                .Select(s => _placementDic[s.FullName]);
        }

        /// <summary>
        /// Builds the item table keyed by UID, then asks each existing configurator for its game
        /// config. In crossover it also adds the links between the games.
        /// </summary>
        private ScriptConfig CreateConfiguration(bool crossover)
        {
            var sc = new ScriptConfig();

            // Populate the item database
            foreach (var item in _gameItems)
            {
                // Missing amounts default to 1 and missing prices to 0. Items of class R or named
                // "key" are marked consumable.
                var ic = new ItemConfig()
                {
                    GameName = item.Game,
                    LocalName = item.Name,
                    Class = item.Class,
                    Amount = item.Amount ?? 1,
                    DisplayName = item.Display,
                    Price = item.Price ?? 0,
                    Consumable = (item.Class == "R" || item.Name == "key")
                };

                sc.ItemConfigs[item.UID] = ic;
            }

            // Generate game configurations
            sc.Games.Zelda = _zeldaBuilder?.Build(this, _placementDic, _itemHints, !crossover);
            sc.Games.Metroid = _metroidBuilder?.Build(this, _placementDic, !crossover);

            // Generate crossover connections
            if (crossover)
            {
                // The copy lets chosen exits be removed without changing the Zelda config. Four
                // draws are made, so the Zelda build must offer at least four exits.
                var zeldaExits = sc.Games.Zelda.Exits.ToList();
                ConnectZeldaExitToMetroid(sc, zeldaExits, "brins", _rngMain);
                ConnectZeldaExitToMetroid(sc, zeldaExits, "norfr", _rngMain);
                ConnectZeldaExitToMetroid(sc, zeldaExits, "kraid", _rngMain);
                ConnectZeldaExitToMetroid(sc, zeldaExits, "ridly", _rngMain);

                // The five Metroid exits below lead to fixed Zelda entrances, numbered 1 to 5 in
                // the order listed.
                sc.Connections.Add(new Connection()
                {
                    SourceGame = "metroid",
                    SourceExit = "morph_ex",
                    TargetGame = "zelda",
                    TargetEntrance = "random_entr_1"
                });
                sc.Connections.Add(new Connection()
                {
                    SourceGame = "metroid",
                    SourceExit = "brins_ex",
                    TargetGame = "zelda",
                    TargetEntrance = "random_entr_2"
                });
                sc.Connections.Add(new Connection()
                {
                    SourceGame = "metroid",
                    SourceExit = "kraid_ex",
                    TargetGame = "zelda",
                    TargetEntrance = "random_entr_3"
                });
                sc.Connections.Add(new Connection()
                {
                    SourceGame = "metroid",
                    SourceExit = "norfr_ex",
                    TargetGame = "zelda",
                    TargetEntrance = "random_entr_4"
                });
                sc.Connections.Add(new Connection()
                {
                    SourceGame = "metroid",
                    SourceExit = "ridly_ex",
                    TargetGame = "zelda",
                    TargetEntrance = "random_entr_5"
                });

                // These two links join Zelda's level 9 exit to Metroid's first area and bring the
                // Tourian exit back to level 9.
                sc.Connections.Add(new Connection()
                {
                    SourceGame = "zelda",
                    SourceExit = "level_9_exit",
                    TargetGame = "metroid",
                    TargetEntrance = "brins"
                });
                sc.Connections.Add(new Connection()
                {
                    SourceGame = "metroid",
                    SourceExit = "tourian_exit",
                    TargetGame = "zelda",
                    TargetEntrance = "level_9_entr"
                });
            }

            return sc;
        }

        /// <summary>
        /// Picks one exit at random, links it to the given Metroid entrance and removes it, so no
        /// Zelda exit is linked twice.
        /// </summary>
        private void ConnectZeldaExitToMetroid(ScriptConfig cfg, List<Games.Zelda.ScriptConfig.ExitData> exits, string entr, RNG rng)
        {
            var i = rng.GetRandomInt(0, exits.Count);
            var ex = exits[i];
            cfg.Connections.Add(new Connection()
            {
                SourceGame = "zelda",
                SourceExit = ex.Name,
                TargetGame = "metroid",
                TargetEntrance = entr
            });
            exits.Remove(ex);
        }

        /// <summary>
        /// Seeds the shared RNG from hash bytes 3 to 6 in big-endian order, leaving bytes 0 to 2
        /// for the displayed hash.
        /// </summary>
        private RNG CreateSeededRng()
        {
            var hashBytes = CreateHashBytes();

            // Build the seed out of hash bytes 3 to 6, with the highest bit of the highest byte turned off
            return new RNG(((hashBytes[3] & 0x7F) << 24) + (hashBytes[4] << 16) + (hashBytes[5] << 8) + hashBytes[6]);
        }

        /// <summary>
        /// Returns the first three MD5 bytes as six uppercase hex digits. For example 0A B3 07
        /// gives "0AB307".
        /// </summary>
        private string CreateHashCode()
        {
            var hashBytes = CreateHashBytes();

            // Create hash from the first three bytes
            return
                hashBytes[0].ToString("X2") +
                hashBytes[1].ToString("X2") +
                hashBytes[2].ToString("X2");
        }

        private byte[] CreateHashBytes()
        {
            // Get the low byte of each character of the concatenation of Version, Seed string, and Flags string
            var bytes = (_version + _seedStr + _flagStr).ToCharArray()
                .Select(c => (byte)c)
                .ToArray();

            // MD5 gives 16 bytes, of which bytes 0 to 6 are used by the two callers above.
            using (var md5 = MD5.Create())
            {
                return md5.ComputeHash(bytes);
            }
        }
        #endregion
    }
}
