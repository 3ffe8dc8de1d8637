/*
 * Drives the launcher's customization and preference dialogs by setting their controls, found by
 * name. It then runs the randomizer engine and checks what reaches the patched image or the script
 * config. Each test gets its own temp folder holding synthetic Zelda and Metroid images, and the
 * asset folder points there, so the dialog lists the Link asset the test saves. The dialogs save
 * into the user's data folder, so the two files there are read when the test object is built.
 * Dispose writes them back, or deletes them if they were absent. NewEngine gives each test an
 * engine with every setting made from its tab items, a fixed seed and the two image paths.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ELLEDEX.RomStudio.Modules.Zelda.AssetImpls;
using FenvoNix.RomEditing.Zelda;
using LOZMX.Common;
using LOZMX.Launcher;
using LOZMX.Launcher.Dialogs;
using LOZMX.Stubs;
using MGX.Common;
using Newtonsoft.Json.Linq;
using Xunit;
using Z1M1;
using Z1M1.Games.Metroid.Customization.Editors;
using Z1M1.Games.Metroid.Customization.Impls;
using Z1M1.Models;
using AssetClient = Z1M1.Common.Clients.AssetClient;

namespace LOZMX.Tests
{
    public class CustomizationTests : IDisposable
    {
        readonly string _dir = Path.Combine(Path.GetTempPath(), "lozmx-custom-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Field initializers run before the constructor body, so this holds the folder as it was
        /// before the constructor points it at _dir.
        /// </summary>
        readonly string _assetsFolder = AssetClient.AssetsFolder;

        // The launcher keeps these in the user's data folder; what was there is put back
        readonly Dictionary<string, byte[]> _userFiles = new[] { "customizations.xml", "gameprefs.xml" }
            .Select(f => Path.Combine(Shared.UserAppDataPath, f))
            .ToDictionary(f => f, f => File.Exists(f) ? File.ReadAllBytes(f) : null);

        public CustomizationTests()
        {
            Directory.CreateDirectory(_dir);
            AssetClient.AssetsFolder = _dir;
            File.WriteAllBytes(Path.Combine(_dir, "zelda.nes"), SyntheticRoms.MakeZelda());
            File.WriteAllBytes(Path.Combine(_dir, "metroid.nes"), SyntheticRoms.MakeMetroid());
        }

        public void Dispose()
        {
            AssetClient.AssetsFolder = _assetsFolder;
            foreach (var pair in _userFiles)
            {
                // A null snapshot means the file did not exist before the test, so it is deleted
                // rather than restored.
                if (pair.Value != null) File.WriteAllBytes(pair.Key, pair.Value); else File.Delete(pair.Key);
            }
            Directory.Delete(_dir, true);
        }

        [Fact]
        public void CustomizationChosenInEditor_SavedAndLoadedBack_ChangesPatchedImage()
        {
            // A Link sprite set made from the synthetic image with two colours swapped
            var editor = new ZeldaEditor();
            editor.LoadFromRom(Path.Combine(_dir, "zelda.nes"));
            var link = new LinkAsset() { Name = "Swapped Link" };
            link.ReadTiles(editor);
            link.ReadColors(editor);
            // The tiles are captured before the swap, so the test can show that the swap changed
            // them.
            var original = Tiles(link);
            link.SwapColors(1, 3);
            // The file goes into _dir, the folder the constructor gave the Z1M1 AssetClient, so
            // the dialog can find it there.
            ELLEDEX.RomStudio.AssetClient.SaveAsset(Path.Combine(_dir, "link.asset"), link);

            // Chosen in Options > Customizations (its first tab is the Link editor), then OK
            var engine = NewEngine();
            using (var dlg = new CustomizeDlg())
            {
                // The dialog is configured from the engine before it is shown and before its
                // controls are set.
                dlg.Configure(engine);
                dlg.Show();
                Find<CheckBox>(dlg, "checkBoxUseCustomSprite").Checked = true;
                Find<ComboBox>(dlg, "comboCategory").SelectedIndex = 0;
                // Index 0 in both combos relies on the saved asset being the first entry listed
                // under the first category.
                Find<ComboBox>(dlg, "comboAsset").SelectedIndex = 0;
                // The steps below read the choice back through Shared.LoadCustomizations, so the
                // test passes only if OK stored it.
                Find<Button>(dlg, "buttonOK").PerformClick();
            }

            // As Start New Game hands them to the engine
            var mapping = engine.GetCustomizationGroups().SelectMany(g => g.Customizations).ToDictionary(c => c.Key, c => c.ModelType);
            engine.SetCustomizations(Shared.LoadCustomizations(mapping).GetAllCustomizationData().Values.ToList());
            engine.SetUserPrefs(Shared.LoadGamePrefs());
            engine.Generate();
            // The patched Zelda image is expected in _dir as z1m1.zelda.nes, which is read below.
            engine.PatchRoms(_dir);

            var patched = new ZeldaEditor();
            patched.LoadFromRom(Path.Combine(_dir, "z1m1.zelda.nes"));
            var back = new LinkAsset();
            back.ReadTiles(patched);
            // Both asserts are needed: the first shows the swap changed the tiles, and the second
            // shows the patched image carries the swapped ones.
            Assert.NotEqual(original, Tiles(link));
            Assert.Equal(Tiles(link), Tiles(back));
        }

        [Fact]
        public void PreferencesSavedAndLoadedBack_ReachScriptConfig()
        {
            // As Options > Preferences edits and saves them
            using (var dlg = new UserPrefsDlg() { GamePrefs = Shared.LoadGamePrefs() })
            {
                // The dialog is shown before its controls are set. After OK, dlg.GamePrefs is
                // saved explicitly, so the later load sees these choices.
                dlg.Show();
                Find<CheckBox>(dlg, "checkDisableMusic").Checked = true;
                Find<CheckBox>(dlg, "checkQuickSelect").Checked = true;
                Find<CheckBox>(dlg, "checkStackIceWave").Checked = false;
                Find<CheckBox>(dlg, "checkDisplayItemName").Checked = false;
                // The colour button's BackColor holds the chosen colour, and the config below
                // expects its red, green and blue as [1, 2, 3].
                Find<Button>(dlg, "buttonMetroidItemDots").BackColor = Color.FromArgb(1, 2, 3);
                Find<Button>(dlg, "buttonOK").PerformClick();
                Shared.SaveGamePrefs(dlg.GamePrefs);
            }

            var engine = NewEngine();
            // An empty customization list leaves the preferences as the only user input in this
            // run.
            engine.SetCustomizations(new List<ICustomizationData>());
            engine.SetUserPrefs(Shared.LoadGamePrefs());
            engine.Generate();
            var path = Path.Combine(_dir, "z1m1.config");
            // The config is saved in plain form so that JObject can parse it directly.
            engine.GetScriptConfig().SaveObject(path, obfuscate: false);

            var config = JObject.Parse(File.ReadAllText(path));
            // Clearing one box and ticking another is expected to reach several keys:
            // show_obtained is false, and disable_music is true under both games.
            Assert.False((bool)config["show_obtained"]);
            Assert.True((bool)config["games"]["zelda"]["disable_music"]);
            Assert.True((bool)config["games"]["metroid"]["disable_music"]);
            Assert.True((bool)config["games"]["zelda"]["quick_select"]);
            Assert.False((bool)config["games"]["metroid"]["stack_ice_wave"]);
            Assert.Equal(new[] { 1, 2, 3 }, config["games"]["metroid"]["item_dots"].ToObject<int[]>());
        }

        [Fact]
        public void GameTextLongerThanItsBox_IsCutToTheBox()
        {
            using (var form = new Form())
            {
                var editor = new GameTextEditor();
                // Nine characters go in, and six come out uppercased, so the editor is expected to
                // both cut and uppercase the text.
                editor.SetData(new GameText { WinMessageLine8 = "well done" });
                form.Controls.Add(editor);
                // GetData is called after the form is shown, reading the text back from the hosted
                // editor.
                form.Show();
                Assert.Equal("WELL D", ((GameText)editor.GetData()).WinMessageLine8);
            }
        }

        RandoEngineImpl NewEngine()
        {
            var engine = new RandoEngineImpl();
            // Every item of every section of every tab becomes a setting keyed by its item key. A
            // duplicate key would make ToDictionary throw.
            var settings = engine.GetTabs().SelectMany(t => t.Sections).SelectMany(s => s.Items)
                .ToDictionary(i => i.Key, i => SettingFactory.CreateSetting(i));
            // The seed is set before the flag string is built from these settings.
            settings["seed"].SetCurrentValue("CUSTOM11");
            engine.SetSettings(settings, Shared.CreateFlagString(settings.GetFlags(), false, "zelda|metroid"));
            // The engine finds both images through these configuration keys.
            engine.SetConfiguration(new Dictionary<string, string> { ["zelda.rom"] = Path.Combine(_dir, "zelda.nes"), ["metroid.rom"] = Path.Combine(_dir, "metroid.nes") });
            return engine;
        }

        static T Find<T>(Control parent, string name) where T : Control
        {
            // Find searches child controls recursively, and First throws when no control has the
            // name, which fails the test at once.
            return (T)parent.Controls.Find(name, true).First();
        }

        static string[] Tiles(LinkAsset asset)
        {
            return asset.GetTileData().Select(t => t.Persist()).ToArray();
        }
    }
}
