using System.Collections.Generic;
using System.IO;
using System.Linq;
using FenvoNix.RomEditing;
using FenvoNix.RomEditing.Zelda;
using FenvoNix.RomEditing.Zelda.Models;
using MGX.Common;
using MGX.Common.Randomization.Types;
using Z1M1.Common;
using Z1M1.Common.Models;
using Z1M1.Common.ResourceModels;
using Z1M1.Games.Zelda.Customization;
using Z1M1.Games.Zelda.Types;

namespace Z1M1.Games.Zelda
{
    /// <summary>
    /// The Zelda game module: reads the cartridge image, offers its slots, items and goals to the
    /// engine, writes the placed items into the image's dungeon rooms and cave tables, runs the
    /// features the settings switch on and writes the patched copy.
    /// </summary>
    public class Configurator : IGameModule
    {
        /// <summary>
        /// Written where an item of the other game is placed; the script hands out the real item.
        /// </summary>
        private const byte OtherItemCode = 0x18;

        private const string WeaponReq = "zelda.sword1|zelda.sword2|zelda.sword3";

        /// <summary>
        /// What opening an overworld entrance takes, by its letter in the location map (see
        /// StaticData.CaveLetters). Bombs are always at hand, so a bombable wall takes nothing.
        /// </summary>
        private static readonly Dictionary<char, string> EntranceReqs = new Dictionary<char, string>
        {
            { 'R', "zelda.raft" },
            { 'O', "" },
            { 'X', "" },
            { 'L', "zelda.ladder" },
            { 'C', "zelda.candle1|zelda.candle2" },
            { 'B', "zelda.bracelet" },
            { 'W', "zelda.recorder" }
        };

        private string _romPath;
        private RNG _rng;
        private ICommonSettings _commonSettings;
        private Settings _settings;
        private UserPrefs _userPrefs;
        private List<IUserCustomization> _customizations = new List<IUserCustomization>();

        private ZeldaEditor _editor;
        private string[] _locMap;
        private List<ItemTemplate> _itemTemplates;
        private List<RoomDefResource> _rooms;
        private List<DungeonRoomLogic> _dungeonRooms;
        private List<CaveResource> _caves;
        private List<MessageResource> _messages;
        private int _piecesFor9;
        private List<string> _spoilers = new List<string>();

        public Configurator(string romPath, RNG rng, ICommonSettings commonSettings, Settings settings)
        {
            _romPath = romPath;
            _rng = rng;
            _commonSettings = commonSettings;
            _settings = settings;
        }

        public void SetUserPrefs(UserPrefs userPrefs)
        {
            _userPrefs = userPrefs;
        }

        /// <summary>
        /// The list holds both games' customizations; only the Zelda ones are kept.
        /// </summary>
        public void SetCustomizations(List<ICustomizationData> customizations)
        {
            _customizations = customizations?.OfType<IUserCustomization>().ToList() ?? new List<IUserCustomization>();
        }

        /// <summary>
        /// Reads the image and the data files of the chosen quest, and draws the number of
        /// triforce pieces level 9 takes.
        /// </summary>
        public void Initialize()
        {
            _editor = new ZeldaEditor();
            _editor.LoadFromRom(_romPath);

            var overworldQuest = _settings.SecondQuestOverworld ? 2 : 1;
            var dungeonQuest = _settings.SecondQuestDungeons ? 2 : 1;
            _locMap = ResourceLoader.LoadOverworldLocMap(_settings.SecondQuestOverworld);
            _rooms = ResourceLoader.LoadRoomDefs().Where(r => r.Quest == 0 || r.Quest == overworldQuest).ToList();

            StaticData.CaveResourceDic = ResourceLoader.LoadCaveResources().ToDictionary(c => c.Dest);
            StaticData.DungeonRoomLogicDic = ResourceLoader.LoadDungeonRoomLogic().ToDictionary(r => r.Key);
            _caves = StaticData.CaveResourceDic.Values.Where(c => _rooms.Any(r => r.Dest == c.Dest)).ToList();
            _dungeonRooms = StaticData.DungeonRoomLogicDic.Values.Where(r => r.Quest == dungeonQuest).ToList();

            _itemTemplates = ResourceLoader.LoadItemTemplates();
            _messages = ResourceLoader.LoadMessageResources();
            _piecesFor9 = _rng.GetRandomInt(_settings.MinPieces, _settings.MaxPieces + 1);
        }

        /// <summary>
        /// One requirement per level ("zelda.level1".."zelda.level9": its entrance and a sword,
        /// level 9 also the triforce pieces), one per slot (named as the slot), and the goal
        /// "zelda.princess".
        /// </summary>
        public List<StaticReq> GetGoals()
        {
            var goals = new List<StaticReq>();

            var pieces = _itemTemplates.Where(t => t.Class == "Q").Select(t => "zelda." + t.Key).ToList();
            for (var level = 1; level <= 9; level++)
            {
                var req = JoinReqs(EntranceReq(level), WeaponReq);
                if (level == 9)
                {
                    req = JoinReqs(req, AtLeast(pieces, _piecesFor9));
                }
                goals.Add(new StaticReq { Name = "zelda.level" + level, Req = req });
            }

            foreach (var room in _dungeonRooms)
            {
                goals.Add(new StaticReq { Name = "zelda." + SlotName(room), Req = JoinReqs("zelda.level" + room.Level, room.Req) });
            }

            foreach (var cave in _caves)
            {
                foreach (var slot in cave.Slots)
                {
                    goals.Add(new StaticReq { Name = "zelda." + SlotName(cave, slot), Req = EntranceReq(cave.Dest) });
                }
            }

            // Ganon falls only to the silver arrows.
            goals.Add(new StaticReq { Name = "zelda.princess", Req = "zelda.level9+zelda.bow+zelda.arrows2" });

            return goals;
        }

        public List<GameSlot> GetSlots()
        {
            var slots = new List<GameSlot>();
            var helpful = _settings.SecondQuestDungeons ? StaticData.DungeonHelpfulQ2 : StaticData.DungeonHelpfulQ1;

            foreach (var room in _dungeonRooms)
            {
                slots.Add(new GameSlot
                {
                    Game = "zelda",
                    Name = SlotName(room),
                    FullName = "zelda." + SlotName(room),
                    Area = room.Level.ToString(),
                    AreaName = "Level " + room.Level,
                    Location = string.Format("Room {0:X2}", room.Room),
                    Class = room.Class,
                    Default = room.Default,
                    Helpful = helpful[room.Level]
                });
            }

            foreach (var cave in _caves)
            {
                foreach (var slot in cave.Slots)
                {
                    slots.Add(new GameSlot
                    {
                        Game = "zelda",
                        Name = SlotName(cave, slot),
                        FullName = "zelda." + SlotName(cave, slot),
                        Area = "0",
                        AreaName = "Overworld",
                        Location = cave.Name,
                        Parent = string.Format("zelda.cave{0:X2}", cave.Dest),
                        Class = slot.Class,
                        Default = slot.Default,
                        Helpful = cave.Helpful,
                        InShop = slot.InShop,
                        TakeAny = slot.TakeAny,
                        OnlyMains = slot.OnlyMains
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
                for (var i = 0; i < template.Count; i++)
                {
                    items.Add(CreateItem(template));
                }
            }

            return items;
        }

        /// <summary>
        /// Gives the number of items asked for, each drawn from the extra templates.
        /// </summary>
        public List<GameItem> GetExtraItems(int needed)
        {
            var extras = _itemTemplates.Where(t => t.IsExtra).ToList();
            var items = new List<GameItem>();

            for (var i = 0; i < needed; i++)
            {
                items.Add(CreateItem(_rng.GetRandomElement(extras)));
            }

            return items;
        }

        public string GetFreeSlotName()
        {
            var cave = _caves.First(c => c.Slots.Any(s => s.Free));
            return "zelda." + SlotName(cave, cave.Slots.First(s => s.Free));
        }

        /// <summary>
        /// Writes the item placed in each slot into the image (dungeon room items, cave tables and
        /// shop prices), turns the exit caves into portals in a crossover, hands out the item
        /// hints when the hint setting asks, and returns the script config. placement maps slot
        /// full names to item UIDs.
        /// </summary>
        public ScriptConfig Build(IRandoHost host, Dictionary<string, string> placement, List<string> itemHints, bool standalone)
        {
            var itemDic = host.GetGameItems().ToDictionary(i => i.UID);
            var config = new ScriptConfig();
            _spoilers = new List<string>();

            var roomSets = _editor.GetDungeonRooms();
            foreach (var room in _dungeonRooms)
            {
                var name = SlotName(room);
                var item = itemDic[placement["zelda." + name]];
                config.Slots[name] = item.UID;
                roomSets[room.Set][room.Room / 16, room.Room % 16].RoomItem = GetItemCode(item);
            }

            foreach (var cave in _caves)
            {
                var table = _editor.GetCaveItemTables()[cave.Dest - 0x10];
                foreach (var slot in cave.Slots)
                {
                    var name = SlotName(cave, slot);
                    var item = itemDic[placement["zelda." + name]];
                    config.Slots[name] = item.UID;
                    SetCaveItem(table, slot, GetItemCode(item), (byte)(item.Price ?? 0));
                }
            }

            foreach (var room in _rooms.Where(r => StaticData.DestCodes.Replacements.Contains((byte)r.Dest)))
            {
                config.Exits.Add(new ScriptConfig.ExitData { Name = string.Format("exit_{0:X2}", room.Num), Room = room.Num });
                if (!standalone)
                {
                    _editor.GetOverworldRooms()[room.Num / 16, room.Num % 16].CaveDest = StaticData.DestCodes.PortalOut;
                }
            }

            config.StartItem = StaticData.StartItemList[_settings.StartItem];
            if (config.StartItem != null)
            {
                _spoilers.Add("Zelda start item: " + _itemTemplates.Find(t => t.Key == config.StartItem).Display);
            }

            // With hints on, each old man's message is replaced by one of the hints, drawn in a
            // random order; messages beyond the number of hints keep their own text.
            var hints = new List<string>(itemHints);
            if (_commonSettings.HintMode > 0)
            {
                _rng.ShuffleList(hints);
                _spoilers.Add("Zelda hints:");
            }
            for (var i = 0; i < _messages.Count; i++)
            {
                var text = _messages[i].Text;
                if (_commonSettings.HintMode > 0 && i < hints.Count)
                {
                    text = hints[i].ToUpper();
                    _spoilers.Add("  " + text);
                }
                config.Messages[_messages[i].Id] = text;
            }
            if (_spoilers.Count > 0)
            {
                _spoilers.Add("");
            }

            config.TriforcesFor9 = _piecesFor9;
            config.QuickSelect = _userPrefs.QuickSelect;
            config.ItemDots = _userPrefs.ItemDots;
            config.DungeonDots = _userPrefs.DungeonDots;
            config.PortalDots = _userPrefs.PortalDots;

            return config;
        }

        /// <summary>
        /// The start item and the hints given, for the spoiler log.
        /// </summary>
        public IEnumerable<string> GetSpoilers()
        {
            return _spoilers;
        }

        /// <summary>
        /// Runs the features the settings switch on, applies the customizations, and writes the
        /// patched image into the folder.
        /// </summary>
        public void PatchRom(string folder)
        {
            if (_settings.RecolorOverworld)
            {
                new RecolorOverworld(_editor, _rng).Execute();
            }

            if (_settings.RecolorDungeons)
            {
                new RecolorDungeons(_editor, _rng).Execute();
            }

            if (_settings.RandomizeEnemies)
            {
                // Layouts 0 and 1 are the first quest's, 2 and 3 the second quest's.
                var first = _settings.SecondQuestDungeons ? 2 : 0;
                var layouts = new[] { ResourceLoader.LoadDungeonLayout(first), ResourceLoader.LoadDungeonLayout(first + 1) };
                new DungeonEnemyRando(_editor, _rng, layouts, _settings.SecondQuestDungeons, _settings.AllowLobbyEnemies).Execute();
            }

            if (_settings.EnemySkinsRando > 0 || _settings.NpcSkinRando > 0)
            {
                // Skins are copied from the unmodified image, so a tile already replaced is never
                // copied on.
                var original = new ZeldaEditor();
                original.LoadFromRom(_romPath);
                var tiles = new TileService(new Dictionary<string, IRomEditor> { { "Z", original } });

                // 1 changes each skin on a coin flip, 2 changes them all, 3 also allows the
                // weird options.
                if (_settings.EnemySkinsRando > 0)
                {
                    new SkinRando(tiles, _editor, _rng, "Enemies", _settings.EnemySkinsRando > 1, _settings.EnemySkinsRando > 2).Execute();
                }
                if (_settings.NpcSkinRando > 0)
                {
                    new SkinRando(tiles, _editor, _rng, "NPCs", _settings.NpcSkinRando > 1, _settings.NpcSkinRando > 2).Execute();
                }
            }

            foreach (var customization in _customizations)
            {
                customization.Apply(_editor, _rng);
            }

            _editor.PatchRom(_romPath, Path.Combine(folder, "z1m1.zelda.nes"));
        }

        /// <summary>
        /// Each Zelda item's graphic by item name; with progressive items the upgrades are drawn
        /// as the first item of their kind.
        /// </summary>
        public Dictionary<string, ItemGraphic> GetItemGraphics()
        {
            var graphics = ResourceLoader.LoadItemGraphics().ToDictionary(g => g.Name);
            if (_settings.ProgItemsMode > 0)
            {
                foreach (var graphic in ResourceLoader.LoadProgItemGraphics())
                {
                    graphics[graphic.Name] = graphic;
                }
            }
            return graphics;
        }

        private GameItem CreateItem(ItemTemplate template)
        {
            return new GameItem
            {
                Game = "zelda",
                Name = template.Key,
                FullName = "zelda." + template.Key,
                Key = template.Key,
                Display = template.Display,
                Class = template.Class,
                Pool = template.Pool,
                Group = template.Group,
                Helpful = template.Helpful,
                Locates = template.Locates,
                Price = template.Price,
                Amount = template.Amount,
                IsMain = !template.IsExtra
            };
        }

        private byte GetItemCode(GameItem item)
        {
            return (item.Game == "zelda") ? (byte)_itemTemplates.Find(t => t.Key == item.Key).Code : OtherItemCode;
        }

        /// <summary>
        /// Only a shop slot gets the item's price; the other caves give their items away.
        /// </summary>
        private static void SetCaveItem(CaveItemTable table, CaveSlot slot, byte code, byte price)
        {
            if (slot.Pos == 0)
            {
                table.Item1 = code;
                if (slot.InShop) table.Price1 = price;
            }
            else if (slot.Pos == 1)
            {
                table.Item2 = code;
                if (slot.InShop) table.Price2 = price;
            }
            else
            {
                table.Item3 = code;
                if (slot.InShop) table.Price3 = price;
            }
        }

        /// <summary>
        /// What reaching a destination takes: any one of the entrances leading to it.
        /// </summary>
        private string EntranceReq(int dest)
        {
            var reqs = _rooms.Where(r => r.Dest == dest)
                .Select(r => EntranceReqs[_locMap[r.Num / 16][r.Num % 16]])
                .ToList();
            if (reqs.Any(r => r == ""))
            {
                return "";
            }
            return string.Join("|", reqs.Select(r => "(" + r + ")"));
        }

        /// <summary>
        /// An expression met when at least count of the named items are held. More than there are
        /// asks for count copies of the first one, which no placement gives.
        /// </summary>
        private static string AtLeast(List<string> names, int count)
        {
            if (count <= 0) return "";
            if (count > names.Count) return names[0] + "*" + count;
            if (count == names.Count) return string.Join("+", names);

            var rest = names.Skip(1).ToList();
            return "(" + JoinReqs(names[0], AtLeast(rest, count - 1)) + ")|(" + AtLeast(rest, count) + ")";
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

        private static string SlotName(DungeonRoomLogic room)
        {
            return string.Format("{0}_{1:X2}", room.Level, room.Room);
        }

        private static string SlotName(CaveResource cave, CaveSlot slot)
        {
            return string.Format("cave{0:X2}_{1}", cave.Dest, slot.Pos);
        }
    }
}
