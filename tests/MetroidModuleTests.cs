/*
 * Builds a randomizer engine over synthetic Zelda and Metroid images in a fresh temp folder,
 * generates, patches and writes spoilers, then checks the script config JSON, the patched Metroid
 * image and the spoiler text against each other. MakeEngine must finish every setter call before
 * Run calls Generate, and Run must patch before a test reads z1m1.metroid.nes. The patched image
 * is read back through MetroidEditor, so item codes are checked as the game data holds them and
 * not only as the config reports them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FenvoNix.RomEditing.Metroid;
using LOZMX.Launcher;
using MGX.Common;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace LOZMX.Tests
{
    public class MetroidModuleTests
    {
        // Power-up codes of Items.xml; totems and Zelda items are written as 9.
        static readonly Dictionary<string, int> Codes = new Dictionary<string, int>
        {
            { "morph", 4 }, { "bombs", 0 }, { "jump", 1 }, { "varia", 5 }, { "long", 2 },
            { "wave", 6 }, { "ice", 7 }, { "screw", 3 }, { "etank", 8 }, { "mpack", 9 }, { "mrefill", 9 }
        };

        /// <summary>
        /// Makes both synthetic images, and an engine in the mode with the settings made from the
        /// engine's tabs at their defaults, some replaced by the given values.
        /// </summary>
        static Z1M1.RandoEngineImpl MakeEngine(string dir, string mode, params (string, object)[] values)
        {
            Directory.CreateDirectory(dir);
            File.WriteAllBytes(Path.Combine(dir, "zelda.nes"), LOZMX.Stubs.SyntheticRoms.MakeZelda());
            File.WriteAllBytes(Path.Combine(dir, "metroid.nes"), LOZMX.Stubs.SyntheticRoms.MakeMetroid());

            var engine = new Z1M1.RandoEngineImpl();
            engine.SetMode(mode);
            // Every item of every section of every tab becomes one setting at its default, keyed
            // by its key; ToDictionary throws if two items share a key, and a key in values that
            // is absent here throws on lookup.
            var settings = engine.GetTabs().SelectMany(t => t.Sections).SelectMany(s => s.Items).ToDictionary(i => i.Key, i => SettingFactory.CreateSetting(i));
            // A fixed seed makes each test's placement repeat between runs.
            settings["seed"].SetCurrentValue("1234");
            foreach (var (key, value) in values)
            {
                settings[key].SetCurrentValue(value);
            }
            engine.SetSettings(settings, "flags");
            engine.SetConfiguration(new Dictionary<string, string> { { "zelda.rom", Path.Combine(dir, "zelda.nes") }, { "metroid.rom", Path.Combine(dir, "metroid.nes") } });
            engine.SetUserPrefs(new Z1M1.Models.GamePrefs());
            engine.SetCustomizations(new List<ICustomizationData>());
            return engine;
        }

        /// <summary>
        /// Generates, patches and writes the spoilers into dir; returns the script config as JSON.
        /// </summary>
        static JObject Run(Z1M1.RandoEngineImpl engine, string dir)
        {
            engine.Generate();
            engine.PatchRoms(dir);
            engine.WriteSpoilers(Path.Combine(dir, "spoilers.txt"));
            return JObject.Parse(JsonConvert.SerializeObject(engine.GetScriptConfig()));
        }

        [Fact]
        public void MetroidOnlyGamePlacesEveryItemIntoTheItemRows()
        {
            var dir = Path.Combine(Path.GetTempPath(), "metroid-only-" + Guid.NewGuid());
            var config = Run(MakeEngine(dir, "metroid"), dir);

            var items = (JObject)config["items"];
            var slots = (JObject)config["games"]["metroid"]["slots"];
            // Both sides are sorted before comparing, so this holds only if every item uid fills
            // exactly one slot and no slot names a uid missing from items.
            Assert.Equal(items.Properties().Select(p => p.Name).OrderBy(u => u), slots.Properties().Select(p => (string)p.Value).OrderBy(u => u));

            var editor = new MetroidEditor();
            editor.LoadFromRom(Path.Combine(dir, "z1m1.metroid.nes"));
            foreach (var slot in slots.Properties())
            {
                // The slot name packs area, row and column: for "B0208", 'B' is index 0 of "BNTKR"
                // so area 0, row Y is hex 02 = 2 and column X is hex 08 = 8.
                var area = editor.GetGameAreas()["BNTKR".IndexOf(slot.Name[0])];
                int y = Convert.ToInt32(slot.Name.Substring(1, 2), 16), x = Convert.ToInt32(slot.Name.Substring(3, 2), 16);
                // Single throws unless exactly one row has that Y and exactly one group in it has
                // that X; the first data byte of that group's first item is the code compared
                // below.
                var code = area.GetItemRows().Single(r => r.Y == y).Groups.Single(g => g.X == x).Items[0].Data[0];
                var item = (string)items[(string)slot.Value]["item"];
                // An item not listed in Codes, such as a totem, must be written as code 9.
                Assert.Equal(Codes.ContainsKey(item) ? Codes[item] : 9, code);
            }

            var spoilers = File.ReadAllLines(Path.Combine(dir, "spoilers.txt"));
            Assert.Contains("Totems needed: 2", spoilers);
            Assert.Contains(spoilers, l => l.StartsWith("metroid: Brinstar, Morph Ball alcove (B0208) contains "));
        }

        [Fact]
        public void CrossoverConnectsFourZeldaExitsToTheFourMetroidAreas()
        {
            var dir = Path.Combine(Path.GetTempPath(), "crossover-" + Guid.NewGuid());
            var config = Run(MakeEngine(dir, "zelda|metroid", ("metroid.totems_min", 1), ("metroid.totems_max", 4)), dir);

            // The level_9_exit connection is left out so that only the exits into the four areas
            // are counted.
            var toMetroid = config["connections"].Where(c => (string)c["source_game"] == "zelda" && (string)c["target_game"] == "metroid" && (string)c["source_exit"] != "level_9_exit").ToList();
            Assert.Equal(new[] { "brins", "kraid", "norfr", "ridly" }, toMetroid.Select(c => (string)c["target_entr"]).OrderBy(e => e));
            // Four distinct source exits means no Zelda exit is reused for two areas.
            Assert.Equal(4, toMetroid.Select(c => (string)c["source_exit"]).Distinct().Count());

            var items = (JObject)config["items"];
            // Slots of both games are pooled, so an item may sit in either game but must appear
            // once across them.
            var placed = ((JObject)config["games"]["metroid"]["slots"]).Properties().Concat(((JObject)config["games"]["zelda"]["slots"]).Properties()).Select(p => (string)p.Value);
            Assert.Equal(items.Properties().Select(p => p.Name).OrderBy(u => u), placed.OrderBy(u => u));
            // The required totem count must fall within the min and max set above, 1 to 4.
            Assert.InRange((int)config["games"]["metroid"]["totems_for_tourian"], 1, 4);

            Assert.True(File.Exists(Path.Combine(dir, "z1m1.metroid.nes")) && File.Exists(Path.Combine(dir, "z1m1.zelda.nes")));
            var spoilers = File.ReadAllLines(Path.Combine(dir, "spoilers.txt"));
            Assert.Contains(spoilers, l => l.StartsWith("Totems needed: "));
            Assert.Contains(spoilers, l => l.StartsWith("Triforce pieces needed: "));
        }

        [Fact]
        public void FreeItemGoesToTheFreeSlot()
        {
            var dir = Path.Combine(Path.GetTempPath(), "metroid-free-" + Guid.NewGuid());
            // A start_item value of 3 is expected to put jump into B0208, the Morph Ball alcove
            // slot named in the first test's spoiler check.
            var config = Run(MakeEngine(dir, "metroid", ("metroid.start_item", 3)), dir);

            var uid = (string)config["games"]["metroid"]["slots"]["B0208"];
            Assert.Equal("jump", (string)config["items"][uid]["item"]);
        }

        [Fact]
        public void MaxTotemsBelowMinTotemsIsReported()
        {
            var dir = Path.Combine(Path.GetTempPath(), "metroid-totems-" + Guid.NewGuid());
            var engine = MakeEngine(dir, "metroid", ("metroid.totems_min", 3), ("metroid.totems_max", 1));

            // Validate is called without Generate, so the min-above-max pair must be caught by
            // validation and returned among its messages.
            Assert.Contains("Max number of totems required cannot be less than min number of totems required.", engine.Validate());
        }
    }
}
