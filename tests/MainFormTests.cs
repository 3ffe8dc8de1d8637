/*
 * Drives the launcher's main window without showing it. The constructor builds MainForm by
 * reflection, removes its load handler and injects a launcher config, a new engine and the release
 * settings, so the tests start from a known state. Menu invokes a private click handler by name.
 * Run steps through the dialogs that handler opens with a timer, giving one queued step to each
 * new modal dialog, and fails if steps are left over. Flags commits the editors and serializes the
 * settings' flag bits, which the tests compare before and after each menu action. The user's
 * launcher and settings files are saved at construction and put back, or deleted, in Dispose.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LOZMX.Common;
using LOZMX.Launcher;
using LOZMX.Launcher.Models;
using LOZMX.Stubs;
using MGX.Common;
using Xunit;
using Z1M1.Common.Clients;

namespace LOZMX.Tests
{
    // The main window's menus and buttons through MainForm's private handlers (reached by
    // reflection); a timer does each step on the next dialog that opens over the main window
    public class MainFormTests : IDisposable
    {
        /// <summary>
        /// These flags cover public and non-public instance members, so the tests can reach
        /// MainForm's private fields and handlers.
        /// </summary>
        const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        readonly Form _main = (Form)Activator.CreateInstance(Type.GetType("LOZMX.Launcher.MainForm, LOZMX.Launcher"));
        readonly string _folder = Path.Combine(Path.GetTempPath(), "lozmx-mainform-" + Guid.NewGuid().ToString("N"));

        // The launcher keeps these in the user's data folder; what was there is put back
        readonly Dictionary<string, byte[]> _userFiles = new[] { "launcher.xml", "settings22.xml" }
            .Select(f => Path.Combine(Shared.UserAppDataPath, f))
            .ToDictionary(f => f, f => File.Exists(f) ? File.ReadAllBytes(f) : null);

        public MainFormTests()
        {
            // Start-up (this_Load) reads the saved launcher config; the test hands MainForm its own
            _main.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), _main, "this_Load");
            _main.GetType().GetField("_launcherConfig", Members).SetValue(_main, new LauncherConfig { Mode = "zelda|metroid" });
            _main.GetType().GetField("_randoEngine", Members).SetValue(_main, new Z1M1.RandoEngineImpl());
            // ApplyRelease runs with the injected config and engine already in place.
            _main.GetType().GetMethod("ApplyRelease", Members).Invoke(_main, null);
        }

        public void Dispose()
        {
            _main.Dispose();
            if (Directory.Exists(_folder)) Directory.Delete(_folder, true);
            foreach (var pair in _userFiles)
            {
                if (pair.Value != null) File.WriteAllBytes(pair.Key, pair.Value); else File.Delete(pair.Key);
            }
        }

        /// <summary>
        /// The field is read on each call, so the result follows any dictionary the form has put
        /// there since.
        /// </summary>
        Dictionary<string, IRandoSetting> Settings() => (Dictionary<string, IRandoSetting>)_main.GetType().GetField("_settingsDic", Members).GetValue(_main);

        // The flag bits the editors hold
        string Flags()
        {
            // CommitEditors runs first, so values still held only in the editors reach the
            // settings before they are serialized.
            _main.GetType().GetMethod("CommitEditors", Members).Invoke(_main, null);
            return Settings().GetFlags().Serialize();
        }

        /// <summary>
        /// Handlers take a sender and EventArgs, and a null sender is passed for menu items.
        /// </summary>
        void Menu(string handler, params Action<Form>[] steps) =>
            Run(() => _main.GetType().GetMethod(handler, Members).Invoke(_main, new object[] { null, EventArgs.Empty }), steps);

        void Run(Action act, params Action<Form>[] steps)
        {
            var queue = new Queue<Action<Form>>(steps);
            Form last = null;
            // This counts ticks that see the same dialog still open. At 50 ms a tick, 60 ticks is
            // about 3 seconds before the dialog is closed.
            int idle = 0;
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    // The last visible modal form in OpenForms is taken as the topmost dialog.
                    var top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                    // A dialog not seen before gets the next step, while the same dialog seen
                    // again counts toward idle.
                    if (top != null && top != last && queue.Count > 0)
                    {
                        last = top;
                        idle = 0;
                        // Run after the tick, since Mono fires no timer inside a tick's own dialog
                        top.BeginInvoke(queue.Dequeue(), top);
                    }
                    // A dialog left open fails the test rather than hanging it
                    else if (top != null && ++idle > 60) top.Close();
                };
                timer.Start();
                // act returns only once the dialogs it opened have closed, and the timer keeps
                // polling in their loops meanwhile.
                act();
            }
            // Leftover steps mean that a dialog the test expected never opened.
            Assert.Empty(queue);
        }

        /// <summary>
        /// Single throws if the name matches no control or several.
        /// </summary>
        static T Find<T>(Form dlg, string name) where T : Control => (T)dlg.Controls.Find(name, true).Single();

        /// <summary>
        /// This step pastes a flag string: it fills the open dialog's flag box and clicks Apply.
        /// </summary>
        static Action<Form> Paste(string text) => d =>
        {
            Find<TextBox>(d, "textFlags").Text = text;
            Find<Button>(d, "buttonApply").PerformClick();
        };

        [Fact]
        public void ViewApply_ShowsTheFlagStringAndAppliesAPastedOne()
        {
            Menu("menuFlagsDefaults_Click");
            var defaults = Flags();
            string shown = null;
            Menu("menuFlagsCurrent_Click", d => { shown = Find<TextBox>(d, "textFlags").Text; d.Close(); });
            // For zelda|metroid, the shown string is the serialized flags with the ZM- prefix.
            Assert.Equal("ZM-" + defaults, shown);

            Menu("menuFlagsRandomize_Click");
            // Randomizing must change the flags, so pasting the default string back afterwards
            // shows Apply took effect.
            Assert.NotEqual(defaults, Flags());
            Menu("menuFlagsCurrent_Click", Paste(shown));
            Assert.Equal(defaults, Flags());
        }

        [Fact]
        public void BlindFlagset_GeneratedThenAppliedHiddenThenUnapplied()
        {
            Menu("menuFlagsRandomize_Click");
            var blindValues = Flags();
            string blind = null;
            Menu("menuFlagsGenerateBlind_Click", d => { blind = Find<TextBox>(d, "textFlags").Text; d.Close(); });
            // A blind string carries ZM! before the hyphen, which sets it apart from the plain ZM-
            // string.
            Assert.Equal("ZM!-" + blindValues, blind);

            Menu("menuFlagsDefaults_Click");
            var prior = Flags();
            // The defaults must differ from the random flags for the apply checks below to show
            // anything.
            Assert.NotEqual(prior, blindValues);

            // Plain View/Apply refuses a blind string, whose values it would show
            Menu("menuFlagsCurrent_Click", Paste(blind), message => message.Close());
            // The flags are unchanged after the refused paste, and the message box was closed as
            // the second step.
            Assert.Equal(prior, Flags());

            // Apply Blind takes the same string and sets the hidden values.
            Menu("menuFlagsApplyBlind_Click", Paste(blind));
            Assert.Equal(blindValues, Flags());
            // Every flag editor, on every tab, keeps only its label
            var flagEditors = ((List<ItemEditor>)_main.GetType().GetField("_itemEditors", Members).GetValue(_main)).Where(e => e.IsFlag).ToList();
            // Each flag editor must hold labels only, so no control shows a hidden value.
            Assert.All(flagEditors, e => Assert.DoesNotContain(e.Controls.Cast<Control>(), c => !(c is Label)));

            // Revert restores the flags from before the blind apply and brings back the editors'
            // value controls.
            Menu("menuFlagsRevert_Click");
            Assert.Equal(prior, Flags());
            Assert.All(flagEditors, e => Assert.Contains(e.Controls.Cast<Control>(), c => !(c is Label)));
        }

        [Fact]
        public void SavedFlagset_IsListedByTheLibraryAndApplied()
        {
            // Saved flagsets go to the test's own folder, which Dispose deletes.
            FlagsetClient.FlagsetsFolder = Directory.CreateDirectory(_folder).FullName;
            Menu("menuFlagsRandomize_Click");
            var saved = Flags();

            // An empty name is refused with a message, then the named flagset is saved
            Menu("menuFlagsSave_Click",
                d => Find<Button>(d, "buttonSave").PerformClick(),
                message => message.Close(),
                d =>
                {
                    Find<TextBox>(d, "textName").Text = "Race";
                    Find<TextBox>(d, "textDesc").Text = "Fast";
                    Find<Button>(d, "buttonSave").PerformClick();
                },
                message => message.Close());

            Menu("menuFlagsDefaults_Click");
            Assert.NotEqual(saved, Flags());
            string desc = null;
            // The saved entry is picked by exact name, its description is read, and then it is
            // applied.
            Menu("menuFlagsManage_Click", d =>
            {
                var list = Find<ListBox>(d, "listFlagsets");
                list.SelectedIndex = list.FindStringExact("Race");
                desc = Find<TextBox>(d, "textDesc").Text;
                Find<Button>(d, "buttonApply").PerformClick();
            });
            Assert.Equal("Fast", desc);
            Assert.Equal(saved, Flags());
        }

        [Fact]
        public void RandomBox_TickedOrUnticked_SavesTheSettingAtOnce()
        {
            Menu("menuFlagsDefaults_Click");
            var editors = (Dictionary<string, ItemEditor>)_main.GetType().GetField("_editorsDic", Members).GetValue(_main);
            // Each key's random box is looked up as randoCheck1 among the editor's direct controls
            // only, not searched deeper.
            foreach (var key in new[] { "can_get_all_items", "routing_mode", "quest_items_per_area" })
            {
                var box = (CheckBox)editors[key].Controls.Find("randoCheck1", false).Single();
                var value = Settings()[key].GetCurrentValue();
                box.Checked = true;
                // Ticking the box is expected to store null at once, and unticking it to bring the
                // earlier value back, with no commit in between.
                Assert.Null(Settings()[key].GetCurrentValue());
                box.Checked = false;
                Assert.Equal(value, Settings()[key].GetCurrentValue());
            }
        }

        [Fact]
        public void ModeSwitch_OnUnreadableSettings_ShowsTheErrorAndKeepsTheWindow()
        {
            // The element is left unclosed, so the settings file cannot be parsed as XML when the
            // mode switch loads it.
            File.WriteAllText(Path.Combine(Shared.UserAppDataPath, "settings22.xml"), "<Settings><seed>AB");
            // The handler receives a menu item named zelda as its sender.
            var zeldaOnly = new ToolStripMenuItem { Name = "zelda" };
            var messages = 0;
            Run(() => _main.GetType().GetMethod("menuModeItem_Click", Members).Invoke(_main, new object[] { zeldaOnly, EventArgs.Empty }), message => { messages++; message.Close(); });
            Assert.Equal(1, messages);
            Assert.True(_main.Visible);
        }

        [Fact]
        public void StartOrContinue_OnAnImageOrEmulatorThatFails_ShowsTheErrorAndCanStartAgain()
        {
            Directory.CreateDirectory(_folder);
            // /bin/false exits with a failing status.
            var config = new LauncherConfig { PathToZeldaRom = Path.Combine(_folder, "zelda.nes"), PathToMetroidRom = Path.Combine(_folder, "metroid.nes"), PathToFceux = "/bin/false", Mode = "zelda|metroid" };
            // The Zelda image is cut to its first 1024 bytes.
            File.WriteAllBytes(config.PathToZeldaRom, SyntheticRoms.MakeZelda().Take(1024).ToArray());
            File.WriteAllBytes(config.PathToMetroidRom, SyntheticRoms.MakeMetroid());
            Shared.SaveLauncherConfig(config);
            _main.GetType().GetField("_launcherConfig", Members).SetValue(_main, config);
            Find<Button>(_main, "buttonNewSeed").PerformClick();

            var messages = 0;
            Menu("buttonStart_Click", message => { messages++; message.Close(); });
            Assert.Equal(1, messages);
            // After the failure, the launch button is enabled again, so another start is possible.
            Assert.True(Find<Button>(_main, "buttonLaunch").Enabled);

            // An emulator that is no longer where it was configured
            config.PathToFceux = Path.Combine(_folder, "fceux");
            messages = 0;
            Menu("buttonContinue_Click", message => { messages++; message.Close(); });
            Assert.Equal(1, messages);
            // The failure must leave the form undisposed.
            Assert.False(_main.IsDisposed);
        }
    }
}
