using System.Collections.Generic;
using System.IO;
using System.Linq;
using LOZMX.Launcher;
using LOZMX.Stubs;
using MGX.Common;
using Newtonsoft.Json.Linq;
using Xunit;
using Z1M1;
using Z1M1.Models;

namespace LOZMX.Tests
{
    public class ZeldaModuleTests
    {
        /// <summary>
        /// A synthetic image in a folder of its own, with varied enemies in the first dungeon room
        /// set so that shuffling them shows.
        /// </summary>
        private static string MakeImage()
        {
            var folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            var bytes = SyntheticRoms.MakeZelda();
            for (var i = 0; i < 128; i++)
            {
                bytes[100368 + i] = (byte)(1 + i % 40);
            }
            var path = Path.Combine(folder, "zelda.nes");
            File.WriteAllBytes(path, bytes);
            return path;
        }

        /// <summary>
        /// Runs a Zelda-only generation as the launcher does, with the settings made from the
        /// engine's tabs at their defaults except the changes given.
        /// </summary>
        private static RandoEngineImpl Generate(string image, params (string Key, object Value)[] changes)
        {
            var engine = new RandoEngineImpl();
            engine.SetMode("zelda");
            var settings = engine.GetTabs().SelectMany(t => t.Sections).SelectMany(s => s.Items)
                .ToDictionary(i => i.Key, i => SettingFactory.CreateSetting(i));
            settings["seed"].SetCurrentValue("4242");
            foreach (var change in changes)
            {
                settings[change.Key].SetCurrentValue(change.Value);
            }

            engine.SetSettings(settings, "ZF");
            engine.SetConfiguration(new Dictionary<string, string> { { "zelda.rom", image } });
            engine.SetCustomizations(new List<ICustomizationData>());
            engine.SetUserPrefs(new GamePrefs());
            engine.Generate();
            return engine;
        }

        private static byte[] Slice(byte[] bytes, int start, int length)
        {
            return bytes.Skip(start).Take(length).ToArray();
        }

        [Fact]
        public void ZeldaOnlyGamePlacesEveryItemAndWritesSpoilersAndPatchedImage()
        {
            var image = MakeImage();
            var folder = Path.GetDirectoryName(image);
            var engine = Generate(image, ("hint_mode", 1));
            engine.PatchRoms(folder);
            engine.WriteSpoilers(Path.Combine(folder, "spoilers.txt"));
            var config = JObject.FromObject(engine.GetScriptConfig());

            // Every item is placed in exactly one slot.
            var items = ((JObject)config["items"]).Properties().Select(p => p.Name).OrderBy(u => u);
            var placed = ((JObject)config["games"]["zelda"]["slots"]).Properties().Select(p => (string)p.Value).OrderBy(u => u);
            Assert.Equal(items, placed);
            Assert.Contains("zelda:sword1", ((JObject)config["graphics"]).Properties().Select(p => p.Name));

            // The hints replace the old men's own words.
            Assert.NotEqual("THE MOUNTAIN PATH WANDERS. KEEP CLIMBING.", (string)config["games"]["zelda"]["messages"]["lost_hills"]);
            var spoilers = File.ReadAllText(Path.Combine(folder, "spoilers.txt"));
            Assert.Contains("Zelda hints:", spoilers);
            Assert.Contains("Triforce pieces needed: 8", spoilers);

            // Dungeon room items and cave item tables were written.
            var source = File.ReadAllBytes(image);
            var patched = File.ReadAllBytes(Path.Combine(folder, "z1m1.zelda.nes"));
            Assert.NotEqual(Slice(source, 100624, 128), Slice(patched, 100624, 128));
            Assert.NotEqual(Slice(source, 99856, 60), Slice(patched, 99856, 60));
        }

        [Fact]
        public void SameSeedAndFlagsGiveSamePlacementAndHash()
        {
            var image = MakeImage();
            var first = JObject.FromObject(Generate(image).GetScriptConfig());
            var second = JObject.FromObject(Generate(image).GetScriptConfig());
            var otherSeed = JObject.FromObject(Generate(image, ("seed", "77")).GetScriptConfig());

            Assert.True(JToken.DeepEquals(first, second));
            Assert.False(JToken.DeepEquals(first["games"]["zelda"]["slots"], otherSeed["games"]["zelda"]["slots"]));
        }

        /// <summary>
        /// The level palettes of the nine dungeons, and the enemy table of the first room set.
        /// </summary>
        [Theory]
        [InlineData("zelda.recolor_dungeons", 0x1940F, 0xFC * 9)]
        [InlineData("zelda.rand_enemies", 100368, 128)]
        public void FeatureChangesImageWhereItWritesOnlyWhenOn(string key, int start, int length)
        {
            var image = MakeImage();
            var folder = Path.GetDirectoryName(image);
            var source = Slice(File.ReadAllBytes(image), start, length);

            Generate(image, (key, false)).PatchRoms(folder);
            Assert.Equal(source, Slice(File.ReadAllBytes(Path.Combine(folder, "z1m1.zelda.nes")), start, length));

            Generate(image, (key, true)).PatchRoms(folder);
            Assert.NotEqual(source, Slice(File.ReadAllBytes(Path.Combine(folder, "z1m1.zelda.nes")), start, length));
        }

        [Fact]
        public void EnemyShuffleKeepsEveryGroupOnceWhenALevelIsTriedAgain()
        {
            // In level 1 one ten rupee group, on screen 0 where it fits, among rooms on screen 7
            // where it does not, so that placement gets stuck and the level is tried again
            var image = MakeImage();
            var bytes = File.ReadAllBytes(image);
            for (var room = 0; room < 128; room++)
            {
                bytes[100496 + room] = 7;
            }
            bytes[100368 + 34] = 53;
            bytes[100496 + 34] = 0;
            File.WriteAllBytes(image, bytes);

            Generate(image, ("zelda.rand_enemies", true)).PatchRoms(Path.GetDirectoryName(image));
            var patched = File.ReadAllBytes(Path.Combine(Path.GetDirectoryName(image), "z1m1.zelda.nes"));
            Assert.NotEqual(Slice(bytes, 100368, 128), Slice(patched, 100368, 128));
            Assert.Equal(Slice(bytes, 100368, 128).OrderBy(b => b), Slice(patched, 100368, 128).OrderBy(b => b));
        }

        [Fact]
        public void MoreTriforcePiecesThanExistMakeGenerateThrowCodedException()
        {
            var ex = Assert.Throws<CodedException>(() => Generate(MakeImage(), ("zelda.triforces_min", 9), ("zelda.triforces_max", 9)));
            Assert.Equal("no-solution", ex.Message);
        }
    }
}
