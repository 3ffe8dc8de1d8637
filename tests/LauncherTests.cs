/*
 * Runs the launcher's new-game path in three ways. The first calls the engine directly, as the
 * start button does. The second starts the real launcher program in a separate application domain
 * and clicks through its main window. The third covers the settings' flag-string round trip and
 * each setting type's rules. BuildSettings makes one setting per tab item for a mode, keyed by
 * item key. The separate-domain test swaps the config home and working directory for the
 * launcher's start-up and restores them in finally, then checks the config file the launch wrote.
 * Each test's temp folder is deleted in Dispose.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using LOZMX.Common;
using LOZMX.Common.Settings;
using LOZMX.Launcher;
using LOZMX.Launcher.Models;
using LOZMX.Stubs;
using MGX.Common;
using MGX.Common.UI;
using Newtonsoft.Json.Linq;
using Xunit;
using Z1M1;
using Z1M1.Models;

namespace LOZMX.Tests
{
    public class LauncherTests : IDisposable
    {
        readonly string _dir = Path.Combine(Path.GetTempPath(), "lozmx-launcher-" + Guid.NewGuid().ToString("N"));

        public LauncherTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        // The settings of the mode's tabs, made from Tabs.xml as MainForm.BuildItemEditor makes them
        static Dictionary<string, IRandoSetting> BuildSettings(string mode)
        {
            // SetMode comes before GetTabs, so the tabs, and with them the returned keys, depend
            // on the mode.
            var engine = new RandoEngineImpl();
            engine.SetMode(mode);
            return engine.GetTabs().SelectMany(t => t.Sections).SelectMany(s => s.Items)
                .ToDictionary(i => i.Key, i => SettingFactory.CreateSetting(i));
        }

        [Fact]
        public void StartNewGame_GeneratesPatchesWritesSpoilersAndScriptConfig()
        {
            const string mode = "zelda|metroid";
            var zelda = Path.Combine(_dir, "zelda.nes");
            var metroid = Path.Combine(_dir, "metroid.nes");
            File.WriteAllBytes(zelda, SyntheticRoms.MakeZelda());
            File.WriteAllBytes(metroid, SyntheticRoms.MakeMetroid());
            var output = Directory.CreateDirectory(Path.Combine(_dir, "out")).FullName;

            // As buttonStart_Click drives the engine
            var settings = BuildSettings(mode);
            settings["seed"].SetCurrentValue("S1");
            var flags = Shared.CreateFlagString(settings.GetFlags(), false, mode);
            var engine = new RandoEngineImpl();
            engine.SetMode(mode);
            engine.SetSettings(settings, flags);
            // Validate returns a collection of problems, and an empty one lets generation go on.
            Assert.Empty(engine.Validate());
            engine.SetConfiguration(new Dictionary<string, string> { ["zelda.rom"] = zelda, ["metroid.rom"] = metroid });
            engine.SetCustomizations(new List<ICustomizationData>());
            engine.SetUserPrefs(Shared.LoadGamePrefs());
            engine.Generate();
            engine.PatchRoms(output);
            engine.WriteSpoilers(Path.Combine(output, "z1m1.spoilers.txt"));
            engine.GetScriptConfig().SaveObject(Path.Combine(output, "z1m1.config"), obfuscate: false);

            // Exactly two images are expected in the output, one for each game of the mode.
            Assert.Equal(2, Directory.GetFiles(output, "*.nes").Length);
            Assert.Contains("Seed: S1", File.ReadAllLines(Path.Combine(output, "z1m1.spoilers.txt")));
            var config = JObject.Parse(File.ReadAllText(Path.Combine(output, "z1m1.config")));
            Assert.Equal("S1", (string)config["seed"]);
            // StartsWith is used because the saved flags must begin with the flag string built
            // here but may carry more after it.
            Assert.StartsWith(flags, (string)config["flags"]);
        }

        [Fact]
        public void StartNewGame_AfterNewSeed_EndsTheLauncher()
        {
            // The launcher's own start (Program.Main, its App.config, its data folder) in a domain of its own
            var config = Directory.CreateDirectory(Path.Combine(_dir, "config", "LOZMX")).FullName;
            var zelda = Path.Combine(_dir, "zelda.nes");
            var metroid = Path.Combine(_dir, "metroid.nes");
            File.WriteAllBytes(zelda, SyntheticRoms.MakeZelda());
            File.WriteAllBytes(metroid, SyntheticRoms.MakeMetroid());
            using (var stream = File.Create(Path.Combine(config, "launcher.xml")))
            {
                // The launcher reads its image and emulator paths from launcher.xml in its config
                // folder. /bin/true exits at once with status 0, so the launch returns without
                // running a game.
                new XmlSerializer(typeof(LauncherConfig)).Serialize(stream, new LauncherConfig { PathToZeldaRom = zelda, PathToMetroidRom = metroid, PathToFceux = "/bin/true" });
            }
            // Mono can leave out of this domain's assembly list, where resources are looked up, an assembly that the other domain loaded first
            foreach (var name in new[] { "Z1M1", "Z1M1.Games.Zelda", "Z1M1.Games.Metroid", "ELLEDEX.RomStudio.Modules.Zelda", "ELLEDEX.RomStudio.Modules.Metroid" }) Assembly.Load(name);
            // The new domain copies this domain's setup but uses the launcher's own .config file,
            // so Program.Main sees its App.config settings.
            var setup = AppDomain.CurrentDomain.SetupInformation;
            setup.ConfigurationFile = Path.Combine(setup.ApplicationBase, "LOZMX.Launcher.exe.config");
            var domain = AppDomain.CreateDomain("launcher", null, setup);
            var folder = Environment.CurrentDirectory;
            // The environment variable and working directory are process-wide, so their prior
            // values are kept here and restored in finally. XDG_CONFIG_HOME is pointed at
            // _dir/config, where launcher.xml was written.
            var configHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(_dir, "config"));
            // The working directory becomes the launcher's application base for the duration of
            // its start-up.
            Environment.CurrentDirectory = setup.ApplicationBase;
            try
            {
                // The launcher runs on a background thread, so a loop that never ends cannot keep
                // the test process alive.
                var launcher = new Thread(() => domain.DoCallBack(StartNewGameAfterNewSeed)) { IsBackground = true };
                // Windows Forms expects a single-threaded apartment for its message loop.
                launcher.SetApartmentState(ApartmentState.STA);
                launcher.Start();
                // Join with a 30-second limit turns a launcher that never closes into a failed
                // assert rather than a hang.
                Assert.True(launcher.Join(TimeSpan.FromSeconds(30)), "the launcher's loop outlived its window");
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", configHome);
                Environment.CurrentDirectory = folder;
            }
            // A z1m1.config file in the config folder shows the launch reached the script-config
            // step.
            Assert.True(File.Exists(Path.Combine(config, "z1m1.config")));
        }

        // Step 2 clicks the new-seed button; step 3's click waits behind the pointer leaving that
        // button, so it runs inside the DoEvents of the editor's MouseLeave handler
        static void StartNewGameAfterNewSeed()
        {
            // The timer polls every 100 ms on the launcher domain's UI thread until a visible form
            // holding a launch button exists. It then stops, so the steps run once.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var main = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Controls.Find("buttonLaunch", true).Any());
                if (main == null) return;
                timer.Stop();
                var newSeed = (Button)main.Controls.Find("buttonNewSeed", true).Single();
                newSeed.PerformClick();
                // BeginInvoke queues the launch click to run later on the UI thread, not inside
                // this tick.
                main.BeginInvoke((Action)((Button)main.Controls.Find("buttonLaunch", true).Single()).PerformClick);
                // OnMouseLeave is protected, so reflection calls it, which raises the MouseLeave
                // handler without a real pointer.
                typeof(Control).GetMethod("OnMouseLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(newSeed, new object[] { EventArgs.Empty });
            };
            timer.Start();
            // Main is non-public and static. Invoking it runs the launcher's message loop on this
            // thread until its window closes, which the test's Join waits for.
            Type.GetType("LOZMX.Launcher.Program, LOZMX.Launcher").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
        }

        [Fact]
        public void FlagString_RoundTripRestoresEveryFlagSetting()
        {
            var settings = BuildSettings("zelda|metroid");
            var rng = new RNG(7);
            foreach (var setting in settings.Values)
            {
                setting.Randomize(rng);
            }
            // Null is the value a ticked random box stores, so the round trip also covers a
            // setting left to chance.
            settings["routing_mode"].SetCurrentValue(null);
            var flagString = Shared.CreateFlagString(settings.GetFlags(), false, "zelda|metroid");

            var restored = BuildSettings("zelda|metroid");
            // Only the part after the first hyphen is bit flags, since the string begins with a
            // mode prefix such as ZM- and a hyphen.
            restored.ApplyFlags(BitFlags.Deserialize(flagString.Substring(flagString.IndexOf('-') + 1)));

            // The flags of another mode do not fit and change nothing
            Assert.ThrowsAny<Exception>(() => restored.ApplyFlags(BuildSettings("zelda").GetFlags()));
            Assert.ThrowsAny<Exception>(() => BitFlags.Deserialize("AB-C"));

            // Only settings marked IsFlag travel in the flag string, so only they are compared.
            foreach (var key in settings.Keys.Where(k => settings[k].IsFlag))
            {
                Assert.Equal(settings[key].Persist(), restored[key].Persist());
            }
        }

        [Fact]
        public void EachSettingType_RandomizesDefaultsPersistsAndDrawsWhatIsLeftToChance()
        {
            // Each setting type has one item, and Default holds that type's persisted form, such
            // as "1" for the dropdown and "true" for yes/no.
            var items = new[]
            {
                new ItemInfo { Type = ItemInfo.ItemType.Dropdown, Choices = new[] { "A", "B", "C" }, Default = "1" },
                new ItemInfo { Type = ItemInfo.ItemType.Numeric, Min = 2, Max = 10, Inc = 2, Default = "4" },
                new ItemInfo { Type = ItemInfo.ItemType.Toggles, Choices = new[] { "Q", "E", "U" }, Default = "5" },
                new ItemInfo { Type = ItemInfo.ItemType.YesNo, Default = "true" },
                new ItemInfo { Type = ItemInfo.ItemType.Seed },
            };
            var rng = new RNG(3);

            foreach (var item in items)
            {
                var setting = SettingFactory.CreateSetting(item);
                var copy = SettingFactory.CreateSetting(item);
                // An empty Values list skips the membership checks below.
                var values = ((RandoSetting)setting).Values;

                setting.Randomize(rng);
                Assert.True(setting.Validate());
                Assert.True(values.Count == 0 || values.Contains(setting.GetCurrentValue()));
                // Persist followed by Restore on a second setting made from the same item must
                // give the same current value.
                copy.Restore(setting.Persist());
                Assert.Equal(setting.GetCurrentValue(), copy.GetCurrentValue());

                setting.Default();
                // An item with no default, such as the seed item, is expected to persist as "?".
                Assert.Equal(item.Default ?? "?", setting.Persist());

                // "?" is drawn anew by each final value and stays "?"
                setting.Restore("?");
                // GetFinalValue draws a value for a "?" setting from rng, and the copy takes that
                // value so Validate and Values can check it.
                copy.SetCurrentValue(setting.GetFinalValue(rng));
                Assert.True(copy.Validate() && (values.Count == 0 || values.Contains(copy.GetCurrentValue())));
                // The setting itself stays random: its current value remains null, and with no
                // rng, GetFinalValue gives null.
                Assert.Null(setting.GetCurrentValue());
                Assert.Null(setting.GetFinalValue(null));
            }

            // The numeric editor hands in a decimal; readers unbox an int
            var numeric = SettingFactory.CreateSetting(items[1]);
            numeric.SetCurrentValue(6m);
            Assert.Equal(6, (int)numeric.GetCurrentValue());

            // No item type chosen, and no seed, are refused
            var toggles = SettingFactory.CreateSetting(items[2]);
            toggles.SetCurrentValue(0);
            Assert.False(toggles.Validate());
            // A seed setting that was never given a value fails Validate.
            Assert.False(SettingFactory.CreateSetting(items[4]).Validate());
        }
    }
}
