using System.Collections.Generic;
using System.IO;
using System.Linq;
using FenvoNix.RomEditing;
using FenvoNix.RomEditing.Metroid;
using MGX.Common;
using MGX.Common.Randomization.Types;
using Z1M1.Common;
using Z1M1.Common.Models;
using Z1M1.Common.ResourceModels;
using Z1M1.Games.Metroid.Customization;
using Z1M1.Games.Metroid.Types;

namespace Z1M1.Games.Metroid
{
    /// <summary>
    /// The Metroid game module: reads the cartridge image, offers its slots, items and goals to
    /// the engine, writes the placed items into the image's item rows and writes the patched copy.
    /// </summary>
    public class Configurator : IGameModule
    {
        private string _romPath;
        private RNG _rng;
        private Settings _settings;
        private bool _standalone;
        private UserPrefs _userPrefs;
        private List<IUserCustomization> _customizations = new List<IUserCustomization>();

        private MetroidEditor _editor;
        private List<AreaResource> _areas;
        private List<ItemTemplate> _itemTemplates;
        private int _totemsNeeded;

        public Configurator(string romPath, RNG rng, ICommonSettings commonSettings, Settings settings, bool standalone)
        {
            _romPath = romPath;
            _rng = rng;
            _settings = settings;
            _standalone = standalone;
        }

        public void SetUserPrefs(UserPrefs userPrefs)
        {
            _userPrefs = userPrefs;
        }

        /// <summary>
        /// The list holds both games' customizations; only the Metroid ones are kept.
        /// </summary>
        public void SetCustomizations(List<ICustomizationData> customizations)
        {
            _customizations = customizations?.OfType<IUserCustomization>().ToList() ?? new List<IUserCustomization>();
        }

        /// <summary>
        /// Reads the image and the data files, and draws the number of totems Tourian takes.
        /// </summary>
        public void Initialize()
        {
            _editor = new MetroidEditor();
            _editor.LoadFromRom(_romPath);

            _areas = ResourceLoader.LoadAreas();
            _itemTemplates = ResourceLoader.LoadItemTemplates();
            _totemsNeeded = _rng.GetRandomInt(_settings.MinTotems, _settings.MaxTotems + 1);
        }

        /// <summary>
        /// One requirement per slot (named as the slot) and the goal "metroid.killBrain". When
        /// Metroid is played alone each area adds its own requirement; in a crossover the areas
        /// are entered from Zelda exits.
        /// </summary>
        public List<StaticReq> GetGoals()
        {
            var goals = new List<StaticReq>();

            foreach (var area in _areas)
            {
                var areaReq = _standalone ? area.Req : null;
                foreach (var slot in area.Slots)
                {
                    goals.Add(new StaticReq { Name = "metroid." + SlotName(area, slot), Req = JoinReqs(areaReq, slot.Req) });
                }
            }

            // Tourian is entered from Brinstar, which needs nothing.
            var brainReq = "metroid.ice+metroid.morph+metroid.bombs";
            if (_totemsNeeded > 0)
            {
                brainReq = JoinReqs(brainReq, "metroid.totem*" + _totemsNeeded);
            }
            goals.Add(new StaticReq { Name = "metroid.killBrain", Req = brainReq });

            return goals;
        }

        public List<GameSlot> GetSlots()
        {
            var slots = new List<GameSlot>();

            foreach (var area in _areas)
            {
                foreach (var slot in area.Slots)
                {
                    var name = SlotName(area, slot);
                    slots.Add(new GameSlot
                    {
                        Game = "metroid",
                        Area = area.Code.ToString(),
                        AreaName = area.Name,
                        Name = name,
                        FullName = "metroid." + name,
                        Location = slot.Loc,
                        Class = slot.Class,
                        Default = slot.Default,
                        OnlyMains = slot.Main,
                        Helpful = StaticData.AreaToHelpful[area.Code]
                    });
                }
            }

            return slots;
        }

        public List<GameItem> GetMainItems()
        {
            var items = new List<GameItem>();

            foreach (var template in _itemTemplates.Where(t => !t.IsExtra))
            {
                for (int i = 0; i < template.Count; i++)
                {
                    items.Add(CreateItem(template));
                }
            }

            return items;
        }

        /// <summary>
        /// Gives the number of items asked for, taking the extra templates in turn.
        /// </summary>
        public List<GameItem> GetExtraItems(int needed)
        {
            var extras = _itemTemplates.Where(t => t.IsExtra).ToList();
            var items = new List<GameItem>();

            for (int i = 0; i < needed; i++)
            {
                items.Add(CreateItem(extras[i % extras.Count]));
            }

            return items;
        }

        public string GetFreeSlotName()
        {
            var area = _areas.First(a => a.Slots.Any(s => s.Free));
            return "metroid." + SlotName(area, area.Slots.First(s => s.Free));
        }

        /// <summary>
        /// Writes the item placed in each slot into the image's item rows, and returns the script
        /// config with the placements. placement maps slot full names to item UIDs.
        /// </summary>
        public ScriptConfig Build(IRandoHost host, Dictionary<string, string> placement, bool standalone)
        {
            var itemDic = host.GetGameItems().ToDictionary(i => i.UID);
            var config = new ScriptConfig();

            foreach (var area in _areas)
            {
                var gameArea = _editor.GetGameAreas()[StaticData.GameAreas.IndexOf(area.Code)];
                foreach (var slot in area.Slots)
                {
                    var name = SlotName(area, slot);
                    var item = itemDic[placement["metroid." + name]];
                    config.Slots[name] = item.UID;

                    // The slot's power-up entry sits in the item row of its map row, in the group
                    // of its map column.
                    var powerUp = gameArea.GetItemRows()
                        .Where(r => r.Y == slot.Y)
                        .SelectMany(r => r.Groups)
                        .Where(g => g.X == slot.X)
                        .SelectMany(g => g.Items)
                        .First(i => i.BaseType == 2);
                    powerUp.Data[0] = (byte)GetItemCode(item);
                }
            }

            config.TotemsForTourian = _totemsNeeded;
            config.PauseShowsMap = _userPrefs.PauseShowsMetroidMap;
            config.StackIceWave = _userPrefs.StackIceWave;
            config.ItemDots = _userPrefs.ItemDots;
            config.PortalDots = _userPrefs.PortalDots;

            return config;
        }

        /// <summary>
        /// Runs the features the settings switch on, applies the customizations, and writes the
        /// patched image into the folder.
        /// </summary>
        public void PatchRom(string folder)
        {
            // 1 changes each skin on a coin flip, 2 changes them all, 3 also allows the weird
            // options. Skins are copied from the unmodified image, so a tile already replaced is
            // never copied on.
            if (_settings.EnemySkinsRando > 0)
            {
                var original = new MetroidEditor();
                original.LoadFromRom(_romPath);
                var tiles = new TileService(new Dictionary<string, IRomEditor> { { "M", original } });
                new SkinRando(tiles, _editor, _rng, "Enemies", _settings.EnemySkinsRando > 1, _settings.EnemySkinsRando > 2).Execute();
            }

            foreach (var customization in _customizations)
            {
                customization.Apply(_editor, _rng);
            }

            _editor.PatchRom(_romPath, Path.Combine(folder, "z1m1.metroid.nes"));
        }

        /// <summary>
        /// How the script draws each Metroid item, keyed by item name.
        /// </summary>
        public Dictionary<string, ItemGraphic> GetItemGraphics()
        {
            return ResourceLoader.LoadItemGraphics().ToDictionary(g => g.Name);
        }

        private GameItem CreateItem(ItemTemplate template)
        {
            return new GameItem
            {
                Game = "metroid",
                Name = template.Key,
                Key = template.Key,
                FullName = "metroid." + template.Key,
                Display = template.Display,
                Class = template.Class,
                Pool = template.Pool,
                Group = template.Group,
                Helpful = template.Helpful,
                Amount = template.Amount,
                IsMain = !template.IsExtra
            };
        }

        private int GetItemCode(GameItem item)
        {
            var template = (item.Game == "metroid") ? _itemTemplates.Find(t => t.Key == item.Key) : null;
            return template?.Code ?? StaticData.OtherItemCode;
        }

        private static string SlotName(AreaResource area, SlotResource slot)
        {
            return string.Format("{0}{1:X2}{2:X2}", area.Code, slot.Y, slot.X);
        }

        /// <summary>
        /// Joins two requirement expressions with "and"; either may be null or empty.
        /// </summary>
        private static string JoinReqs(string first, string second)
        {
            if (string.IsNullOrEmpty(first)) return second;
            if (string.IsNullOrEmpty(second)) return first;
            return "(" + first + ")+(" + second + ")";
        }
    }
}
