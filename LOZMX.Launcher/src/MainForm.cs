/*
 * Runs the launcher's main window. On load it makes sure a populated launcher config exists,
 * builds tabs of item editors from the randomizer engine's description for the chosen mode, and
 * binds each editor to a setting stored under the item's key. CommitEditors copies editor values
 * into the settings, and ApplySettings copies them back; the flag menus, the library, blind mode
 * and launching all move values between those two layers. Start New Game validates the settings
 * and generates. It then writes the patched ROMs, spoilers, script config and script into the user
 * data folder, deletes old state files, starts the emulator and closes. A background worker checks
 * two update packages while the form is open.
 */
using System;
using System.IO;
using System.Net;
using System.Xml;
using System.Xml.Linq;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Configuration;
using ELLEDEX.RomStudio.Common;
using MGX.Common;
using LOZMX.Common;
using MGX.Common.UI;
using LOZMX.Launcher.Dialogs;
using LOZMX.Launcher.Models;
using Z1M1.Models;
using Z1M1.Common.Clients;
using Z1M1.Common.Models;
using Ionic.Zip;


namespace LOZMX.Launcher
{
    internal partial class MainForm : Form
    {
        /// <summary>
        /// All generated output lives in the user app data folder; Continue needs the script, main
        /// state and config files at these paths.
        /// </summary>
        static string _scriptTargetPath = Path.Combine(Shared.UserAppDataPath, "z1m1.luac");
        static string _configTargetPath = Path.Combine(Shared.UserAppDataPath, "z1m1.config");
        static string _mainStateTargetPath = Path.Combine(Shared.UserAppDataPath, "z1m1.main.state");
        static string _snapStateTargetPath = Path.Combine(Shared.UserAppDataPath, "z1m1.snap.state");
        static string _pathToSpoilers = Path.Combine(Shared.UserAppDataPath, "z1m1.spoilers.txt");

        /// <summary>
        /// Holds only the engine conditions whose Key has a setting in _settingsDic, so
        /// setting_ValueChanged can index that dictionary without a check.
        /// </summary>
        List<ConditionInfo> _conditions = new List<ConditionInfo>();
        /// <summary>
        /// Uses the same keys as _settingsDic and maps each item key to its editor; BuildTabs
        /// clears it and BuildItemEditor refills it on every rebuild.
        /// </summary>
        Dictionary<string, ItemEditor> _editorsDic = new Dictionary<string, ItemEditor>();
        /// <summary>
        /// Maps each item key to the setting its editor is bound to. It supplies the flag string,
        /// flagset files and the settings22.xml content.
        /// </summary>
        Dictionary<string, IRandoSetting> _settingsDic = new Dictionary<string, IRandoSetting>();

        /// <summary>
        /// Stays null or unpopulated only when the configure dialog did not produce a usable
        /// config, in which case the form closes.
        /// </summary>
        LauncherConfig _launcherConfig;
        IRandoEngine _randoEngine;
        List<ItemEditor> _itemEditors;
        List<string> _itemEditorGroups;
        /// <summary>
        /// True from a successful blind apply until Revert, Defaults or Randomize All; while set,
        /// closing skips SaveUserSettings so blind values never reach settings22.xml.
        /// </summary>
        bool _blindFlagsApplied;
        /// <summary>
        /// Serialized flags taken just before a blind flagset is applied; Revert deserializes and
        /// reapplies them, then clears this field.
        /// </summary>
        string _priorFlags;
        

        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loads the config first, so that ApplyRelease, which reads the mode, and the settings
        /// load inside it both have a config to work from. Asset folders and the update worker are
        /// set up after the UI is built.
        /// </summary>
        private void this_Load(Object sender, EventArgs e)
        {
            // Load configuration
            _launcherConfig = Shared.LoadLauncherConfig();

            // If not populated, show the app configurator
            if (_launcherConfig == null || !_launcherConfig.IsPopulated())
            {
                // Shows the dialog modally, then reads the config again from storage, because this
                // method only sees what was stored.
                ShowConfigureDialog();

                // Reload config
                _launcherConfig = Shared.LoadLauncherConfig();
            }

            // If still not present, cannot continue
            if (_launcherConfig == null || !_launcherConfig.IsPopulated())
            {
                // Closing here skips the engine and UI setup in the else branch below; the lines
                // after the if/else still run.
                Close();
            }
            else
            {
                // Initialize randomizer
                _randoEngine = new Z1M1.RandoEngineImpl();

                // Enumarate modes
                var modes = _randoEngine.GetMainModes();

                // Ensure a mode is selected
                if (String.IsNullOrEmpty(_launcherConfig.Mode))
                {
                    // Falls back to the first mode the engine lists. First() throws if the engine
                    // returns no modes, and this default is not saved until a mode is picked from
                    // the menu.
                    _launcherConfig.Mode = modes.First().Key;
                }

                // Populate modes menu
                foreach (var mode in _randoEngine.GetMainModes())
                {
                    // The item's Name carries the mode key; menuModeItem_Click compares it with
                    // the config's Mode to detect a change.
                    var menuItem = new ToolStripMenuItem();
                    menuItem.Name = mode.Key;
                    menuItem.Text = mode.Display;
                    menuItem.Click += new EventHandler(menuModeItem_Click);

                    // Only the item that matches the stored mode starts out checked.
                    if (menuItem.Name == _launcherConfig.Mode)
                    {
                        menuItem.Checked = true;
                    }

                    menuMode.DropDownItems.Add(menuItem);
                }

                // Apply the release with the currently selected mode
                ApplyRelease();
            }

            // Setup Asset Paths
            AssetClient.AssetsFolder = Path.Combine(Shared.CommonAppDataPath, "Assets");
            // These static folder paths must be set before RunWorkerAsync, because DoWork reads
            // them on the worker thread.
            FlagsetClient.FlagsetsFolder = Path.Combine(Shared.CommonAppDataPath, "Flagsets");
            // CreateDirectory does nothing when the folder already exists, so this is repeated on
            // every load without harm.
            Directory.CreateDirectory(FlagsetClient.FlagsetsFolder);
            Directory.CreateDirectory(AssetClient.AssetsFolder);

            // Update in background
            this.updateWorker.RunWorkerAsync();

            // Restore status label
            RestoreStatus();
        }

        /// <summary>
        /// Continue is enabled only when all three files from a previous generation exist; if any
        /// one is missing, the button stays disabled.
        /// </summary>
        private void this_Shown(Object sender, EventArgs e)
        {
            // Logic for continue button
            this.buttonContinue.Enabled = File.Exists(_scriptTargetPath) && File.Exists(_mainStateTargetPath) && File.Exists(_configTargetPath);
        }

        private void this_FormClosing(Object sender, FormClosingEventArgs e)
        {
            // While a blind flagset is applied, the saved settings file keeps the last values from
            // before the blind apply.
            if (!_blindFlagsApplied)
            {
                // Save user settings
                SaveUserSettings();
            }
        }

        /// <summary>
        /// Runs on a background thread. Each package is checked on its own, and CheckForUpdates
        /// swallows its own errors, so a failure on the first does not stop the second.
        /// </summary>
        private void updateWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Check for asset updates
            CheckForUpdates(AssetClient.AssetsFolder, ConfigurationManager.AppSettings["assets_url"], "z1m1-assets.zip");
            // The URL is read from the app settings key flagsets_url; the file name is only used
            // for the temporary download.
            CheckForUpdates(FlagsetClient.FlagsetsFolder, ConfigurationManager.AppSettings["flagsets_url"], "z1m1-flagsets.zip");
        }

        private void menuFileConfigure_Click(Object sender, EventArgs e)
        {
            // Show the config dialog
            ShowConfigureDialog();

            // Reload config
            _launcherConfig = Shared.LoadLauncherConfig();
        }

        private void menuFileExit_Click(Object sender, EventArgs e)
        {
            // Close form
            Close();
        }

        /// <summary>
        /// The menu shows only one mode as checked at a time. Choosing the mode that is already
        /// active changes nothing else.
        /// </summary>
        private void menuModeItem_Click(Object sender, EventArgs e)
        {
            // Uncheck all items
            foreach (ToolStripMenuItem item in menuMode.DropDownItems)
            {
                // Every drop-down item under the mode menu was added as a ToolStripMenuItem in
                // this_Load, so this cast holds.
                item.Checked = false;
            }

            // Check current item
            (sender as ToolStripMenuItem).Checked = true;

            // Check for different mode
            if ((sender as ToolStripMenuItem).Name != _launcherConfig.Mode)
            {
                // Change the mode and apply release
                _launcherConfig.Mode = (sender as ToolStripMenuItem).Name;
                // The config is saved before the rebuild. ApplyRelease then creates fresh settings
                // and restores them from settings22.xml, so editor values never saved to that file
                // are not carried into the new mode.
                Shared.SaveLauncherConfig(_launcherConfig);

                // Apply the new mode
                ApplyRelease();
            }
        }


        /// <summary>
        /// Commits the editors first, so the dialog shows the values currently on screen rather
        /// than the last committed ones.
        /// </summary>
        private void menuFlagsCurrent_Click(Object sender, EventArgs e)
        {
            // Commit editors first
            CommitEditors();

            // Get the flags
            var flags = _settingsDic.GetFlags();

            // Show the dialog
            var dlg = new FlagsDlg();
            // The mode is passed along with the flags, and the dialog works with both.
            dlg.SetFlags(flags, _launcherConfig.Mode);

            // Cancelling leaves both the settings and the editors unchanged.
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Get the new flags
                flags = dlg.GetFlags();

                // Apply to settings
                try
                {
                    // If ApplyFlags throws, the editors are not reloaded and the method returns
                    // after the message.
                    _settingsDic.ApplyFlags(flags);
                }
                catch
                {
                    Shared.ShowMessageBox("There was a problem applying this flagset.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Reload current flags
                ApplySettings(true);
            }
        }

        /// <summary>
        /// Opens the dialog in blind, non-apply mode and ignores its result, so the settings and
        /// editors are never changed here.
        /// </summary>
        private void menuFlagsGenerateBlind_Click(object sender, EventArgs e)
        {
            // Commit editors first
            CommitEditors();

            // Get the flags
            var flags = _settingsDic.GetFlags();

            // Show the dialog
            var dlg = new FlagsDlg();
            // The named arguments select blind output with no apply.
            dlg.SetBlindMode(blind: true, apply: false);
            dlg.SetFlags(flags, _launcherConfig.Mode);

            dlg.ShowDialog();
        }

        /// <summary>
        /// Applies a blind flagset: it backs up the current flags, blinds the editors, applies the
        /// dialog's flags, reloads the flag editors and switches the menus into blind state.
        /// </summary>
        private void menuFlagsApplyBlind_Click(object sender, EventArgs e)
        {
            // Commit editors first
            CommitEditors();

            // Get the flags
            var flags = _settingsDic.GetFlags();

            // Show the dialog
            var dlg = new FlagsDlg();
            // Apply mode without blind, so the dialog returns flags to apply.
            dlg.SetBlindMode(blind: false, apply: true);
            dlg.SetFlags(flags, _launcherConfig.Mode);

            // The backup is taken after CommitEditors, so it holds the values as they were on
            // screen.
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Get the current flags as backup
                _priorFlags = _settingsDic.GetFlags().Serialize();

                // Get the new flags
                flags = dlg.GetFlags();

                // Make the values blind
                BlindEditors(blind: true);

                // Apply to settings
                try
                {
                    // The editors are blinded before the flags are applied, so they never show the
                    // incoming values.
                    _settingsDic.ApplyFlags(flags);
                }
                catch
                {
                    // On failure the editors are unblinded and the method returns before
                    // _blindFlagsApplied is set, so the menus stay in normal state.
                    Shared.ShowMessageBox("There was a problem applying this flagset.", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    // Restore the editor state
                    BlindEditors(blind: false);
                    // _priorFlags has already been overwritten at this point; only Revert reads
                    // it.
                    return;
                }

                // Reload current flags
                ApplySettings(true);

                // Make it known
                _blindFlagsApplied = true;

                // Adjust menus
                this.menuFlagsCurrent.Enabled = false;
                // While blind flags are applied, the user can neither view the flags nor generate
                // a blind flagset from them.
                this.menuFlagsGenerateBlind.Enabled = false;
                // Revert becomes available only after a blind apply has succeeded.
                this.menuFlagsRevert.Enabled = true;
            }
        }

        /// <summary>
        /// Reached only while Revert is enabled, which means _priorFlags holds a serialized backup.
        /// </summary>
        private void menuFlagsRevert_Click(object sender, EventArgs e)
        {
            // Revert the settings
            var flags = BitFlags.Deserialize(_priorFlags);
            // The settings are restored first; ApplySettings then copies the restored values into
            // the flag editors before they are unblinded.
            _settingsDic.ApplyFlags(flags);

            // Adjust editors
            ApplySettings(true);
            // Unblinding happens only after the editors already hold the restored values.
            BlindEditors(blind: false);

            // Re-enable menu items
            this.menuFlagsCurrent.Enabled = true;
            // The menus return to their normal, non-blind state.
            this.menuFlagsGenerateBlind.Enabled = true;
            this.menuFlagsRevert.Enabled = false;

            // Forget about prior flags
            _priorFlags = null;
            // Clearing these fields lets closing save settings again.
            _blindFlagsApplied = false;
        }

        /// <summary>
        /// The null group means every group. The change is made in the editors, not the settings,
        /// so the values reach _settingsDic only at the next CommitEditors.
        /// </summary>
        private void menuFlagsDefaults_Click(Object sender, EventArgs e)
        {
            // SetEditorsToDefault skips user-preference editors.
            SetEditorsToDefault(null);
            // Blind state is cleared, so the next close saves the new values.
            BlindEditors(blind: false);
            _blindFlagsApplied = false;
            this.menuFlagsCurrent.Enabled = true;
            this.menuFlagsGenerateBlind.Enabled = true;
        }

        /// <summary>
        /// Same flow as Defaults, except that only enabled, non-preference editors get random
        /// values.
        /// </summary>
        private void menuFlagsRandomize_Click(Object sender, EventArgs e)
        {
            // A null group randomizes across all groups.
            SetEditorsToRandomVals(null);
            BlindEditors(blind: false);
            _blindFlagsApplied = false;
            this.menuFlagsCurrent.Enabled = true;
            this.menuFlagsGenerateBlind.Enabled = true;
        }

        /// <summary>
        /// Restores the chosen flagset's values straight into the settings, then loads them into
        /// the flag editors.
        /// </summary>
        private void menuFlagsManage_Click(Object sender, EventArgs e)
        {
            // Show the dialog
            var dlg = new FlagsLibDlg();

            // A dialog that returns OK with no flagset selected is treated the same as Cancel.
            if (dlg.ShowDialog() == DialogResult.OK && dlg.SelectedFlagset != null)
            {
                // Apply the flags to the settings
                foreach (var flagVal in dlg.SelectedFlagset.Flags)
                {
                    // Keys that do not exist in the current mode's settings are ignored.
                    if (_settingsDic.ContainsKey(flagVal.Key))
                    {
                        // Restore takes the persisted string form of each value.
                        _settingsDic[flagVal.Key].Restore(flagVal.Value);
                    }
                }

                // Load Flags into editor view
                ApplySettings(true);
            }
        }

        /// <summary>
        /// Saves the current flag values as a new custom flagset file in the flagsets folder.
        /// </summary>
        private void menuFlagsSave_Click(Object sender, EventArgs e)
        {
            // Name and description come from the dialog, and only after it returns OK.
            var dlg = new SaveFlagsDlg();

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // These are used as entered; no check is made here.
                string flagsetName = dlg.FlagsetName;
                string flagsetDesc = dlg.FlagsetDesc;

                // Commit editors
                this.CommitEditors();

                // Construct settings
                var flagset = new FlagsetFile();
                // The flagset type is always CUSTOM, and the file name prefix matches it.
                flagset.FlagsetName = flagsetName;
                flagset.Description = flagsetDesc;
                flagset.FlagsetType = "CUSTOM";

                // Only settings marked as flags are written; user preferences and other settings
                // are left out.
                foreach (var setting in _settingsDic)
                {
                    if (setting.Value.IsFlag)
                    {
                        // Persist gives the same string form that Restore accepts when the library
                        // applies the flagset.
                        flagset.Flags.Add(setting.Key, setting.Value.Persist());
                    }
                }

                // Save the flagset
                string filename = Path.Combine(FlagsetClient.FlagsetsFolder, string.Format("CUSTOM.{0}.flagset", Guid.NewGuid().ToString("N")));

                // With the "N" format the file name ends in 32 hex digits without hyphens, so each
                // save writes a new file rather than replacing one.
                try
                {
                    FlagsetClient.SaveFlagset(flagset, filename);
                    Shared.ShowMessageBox("Flagset saved sucessfully! It will now be available in your flagset library.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    // The exception message is shown after two line breaks.
                    Shared.ShowMessageBox("Could not save flagset!\r\n\r\n" + ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void menuOptsCustomize_Click(object sender, EventArgs e)
        {
            // Show the dialog
            var dlg = new CustomizeDlg();
            // The dialog receives the engine so it can work with the engine's customizations.
            dlg.Configure(_randoEngine);
            dlg.ShowDialog();
        }

        /// <summary>
        /// Preferences are loaded fresh each time and saved only when the dialog returns OK.
        /// </summary>
        private void menuOptsPrefs_Click(object sender, EventArgs e)
        {
            // Load the prefs
            var prefs = Shared.LoadGamePrefs();

            // Show the dialog
            var dlg = new UserPrefsDlg();
            // The dialog is given the loaded preferences through this property and returns the
            // edited ones through it.
            dlg.GamePrefs = prefs;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Get the prefs
                prefs = dlg.GamePrefs;

                // Save them
                Shared.SaveGamePrefs(prefs);
            }
        }

        /// <summary>
        /// Shown without a modal loop, so the help window can stay open next to the launcher.
        /// </summary>
        private void menuHelpReadme_Click(Object sender, EventArgs e)
        {
            var dlg = new ReadmeDlg();
            dlg.Configure("readme.txt");
            // Show returns at once, unlike the ShowDialog calls elsewhere.
            dlg.Show();
        }

        /// <summary>
        /// The relative executable name is resolved from the process's current directory.
        /// </summary>
        private void menuHelpMaps_Click(Object sender, EventArgs e)
        {
            // Launch the maps app
            Process.Start("LOZMX.Maps.exe");
        }

        /// <summary>
        /// Opens the address through the shell's default handler.
        /// </summary>
        private void menuHelpSite_Click(Object sender, EventArgs e)
        {
            // Launch the website in the default browser
            Process.Start("https://crossover-site.example");
        }

        /// <summary>
        /// Opens the address through the shell's default handler.
        /// </summary>
        private void menuHelpDiscord_Click(Object sender, EventArgs e)
        {
            // Launch the disord URL in the default browser
            Process.Start("https://discord.gg/INVITE_CODE");
        }

        private void menuHelpAbout_Click(Object sender, EventArgs e)
        {
            // Show the about dialog
            var dlg = new HelpAbout();
            dlg.ShowDialog();
        }

        /// <summary>
        /// Starts the emulator with the script and config already on disk from the last generation;
        /// nothing is regenerated.
        /// </summary>
        private void buttonContinue_Click(Object sender, EventArgs e)
        {
            // Continue the last game without starting a new session
            Launch();
        }

        /// <summary>
        /// The launch button is disabled for the whole run, and every early return below turns it
        /// back on.
        /// </summary>
        private void buttonStart_Click(Object sender, EventArgs e)
        {
            // Disable launcher
            buttonLaunch.Enabled = false;

            // Commit editors to their specific settings
            this.CommitEditors();

            // The ROM paths come from the in-memory config, which is checked before anything else.
            var romZelda = _launcherConfig.PathToZeldaRom;
            var romMetroid = _launcherConfig.PathToMetroidRom;

            // Validate paths to target files
            if (!Shared.ValidateRomFiles(romZelda, romMetroid))
            {
                // When validation fails, the button is re-enabled and the method returns.
                buttonLaunch.Enabled = true;
                return;
            }

            // Check for validation errors with each editor
            TabPage tabError = null;
            // Every editor is validated. The ?? operator keeps the first failing editor's tab, so
            // later failures do not change the tab selected.
            foreach (var ed in _itemEditors)
            {
                if (!ed.ValidateValue())
                {
                    // The editor sits in a section control, which sits in a TabPage, as
                    // BuildSection and BuildTabPage set up.
                    tabError = tabError ?? ed.Parent.Parent as TabPage;
                }
            }

            // Bail out if found
            if (tabError != null)
            {
                // Switches to the first tab that has an invalid editor.
                tabControl1.SelectedTab = tabError;
                buttonLaunch.Enabled = true;
                return;
            }

            // Build the flagstring from the flag settings
            var flags = Shared.CreateFlagString(_settingsDic.GetFlags(), _blindFlagsApplied, _launcherConfig.Mode);
            // The mode is set before the settings, so the engine receives the settings in the
            // context of the current mode.
            _randoEngine.SetMode(_launcherConfig.Mode);

            // Set randomizer settings
            try
            {
                // A failure here stops the launch before any generation is attempted.
                _randoEngine.SetSettings(_settingsDic, flags);
            }
            catch
            {
                // After the message, the button is re-enabled.
                Shared.ShowMessageBox("There was a problem applying the current settings.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                buttonLaunch.Enabled = true;
                return;
            }

            // Validate the configuration
            var errors = _randoEngine.Validate();

            // Show problems
            if (errors != null && errors.Length > 0)
            {
                // For example, the errors "A" and "B" produce the header, then "• A " and "• B ",
                // each followed by two line breaks, then the closing sentence.
                string msg = "There are some problems with the settings you have chosen:\r\n\r\n";

                // Each error gets its own bullet line.
                foreach (var error in errors)
                {
                    msg += string.Format("• {0} \r\n\r\n", error);
                }

                // Added after all errors have been listed.
                msg += "These need to be resolved before the crossover can be launched.";

                // Shown as information rather than an error, and the launch is cancelled.
                Shared.ShowMessageBox(msg, MessageBoxButtons.OK, MessageBoxIcon.Information);

                // Re-enable start button
                buttonLaunch.Enabled = true;

                // No generation happens while the engine reports validation errors.
                return;

            }

            // Attempt to generate
            try
            {
                // Waiting
                this.UseWaitCursor = true;
                // Generate runs on the UI thread; the wait cursor is reset in the finally block
                // whatever the outcome.
                this.Cursor = Cursors.WaitCursor;

                // UpdateStatus pumps messages, so the label repaints before the blocking work
                // starts.
                UpdateStatus("Randomizing ...");

                // Paths to files
                var configuration = new Dictionary<string, string>();
                // The config is read again from storage here rather than taken from
                // _launcherConfig.
                var config = Shared.LoadLauncherConfig();
                // The engine receives the two ROM paths under these two keys.
                configuration["zelda.rom"] = config.PathToZeldaRom;
                configuration["metroid.rom"] = config.PathToMetroidRom;
                _randoEngine.SetConfiguration(configuration);

                // Customizations
                var mapping = new Dictionary<string, Type>();
                // Builds one key-to-model-type map across all customization groups; a key that
                // appears again in a later group replaces the earlier entry.
                foreach (var group in _randoEngine.GetCustomizationGroups())
                {
                    foreach (var cust in group.Customizations)
                    {
                        // This type map is passed to LoadCustomizations on the next line.
                        mapping[cust.Key] = cust.ModelType;
                    }
                }
                // The loaded customizations are handed to the engine as a list of their data
                // values.
                var customizations = Shared.LoadCustomizations(mapping);
                _randoEngine.SetCustomizations(customizations.GetAllCustomizationData().Values.ToList());

                // User prefs
                var userPrefs = Shared.LoadGamePrefs();
                // Preferences are loaded fresh from storage for each generation.
                _randoEngine.SetUserPrefs(userPrefs);

                // Generate the crossover
                _randoEngine.Generate();
            }
            catch (CodedException)
            {
                // User needs to pick another seed - show a message box
                Shared.ShowMessageBox("Unfortunately, the randomizer could not produce a solvable configuration with the seed and settings provided. Please try again with another seed or different settings.", MessageBoxButtons.OK, MessageBoxIcon.Information);

                // Re-enable start button
                buttonLaunch.Enabled = true;

                // A CodedException is taken to mean the seed and settings could not be solved, so
                // the user gets advice instead of an error; the finally block still runs.
                return;
            }
            catch (Exception ex)
            {
                // Any other exception shows its message and re-enables the button.
                Shared.ShowMessageBox(string.Format("An error occurred while generating the crossover. The error was:\r\n\r\n{0}", ex.Message), MessageBoxButtons.OK, MessageBoxIcon.Error);
                buttonLaunch.Enabled = true;
                return;
            }
            finally
            {
                // Runs on success and on both returns above, so the cursor and status never stay
                // in their waiting state.
                this.UseWaitCursor = false;
                this.Cursor = Cursors.Default;

                // Clears the status text that was set before generation.
                RestoreStatus();
            }

            // On to launching ...
            UpdateStatus("Launching ...");

            // Writes every output file for the new session; any failure shows one error and keeps
            // the form open.
            try
            {
                // Patch the roms and save them to the user data path
                _randoEngine.PatchRoms(Shared.UserAppDataPath);

                // Write out spoiler data
                _randoEngine.WriteSpoilers(_pathToSpoilers);

                // Serialize the config
                var scriptConfig = _randoEngine.GetScriptConfig();

                // Only the exact value "disable" passes false to SaveObject; a missing or
                // different setting passes true.
                if (ConfigurationManager.AppSettings["obfuscation"] == "disable")
                {
                    // The config is written to the path that Continue checks for.
                    scriptConfig.SaveObject(_configTargetPath, obfuscate: false);
                }
                else
                {
                    // The default branch, taken for every other setting value.
                    scriptConfig.SaveObject(_configTargetPath, obfuscate: true);
                }

                // Copy the script
                File.Copy("z1m1.luac", _scriptTargetPath, overwrite: true);

                // Wipe state files if they exist
                if (File.Exists(_mainStateTargetPath))
                {
                    // State files are removed so the new session does not find state files from an
                    // earlier generation at these paths.
                    File.Delete(_mainStateTargetPath);
                }

                // The snap state file is handled the same way.
                if (File.Exists(_snapStateTargetPath))
                {
                    File.Delete(_snapStateTargetPath);
                }
            }
            catch (Exception ex)
            {
                // After the error, the status and the button are restored.
                Shared.ShowMessageBox(string.Format("An error occurred while generating the crossover. The error was:\r\n\r\n{0}", ex.Message), MessageBoxButtons.OK, MessageBoxIcon.Error);
                RestoreStatus();
                buttonLaunch.Enabled = true;
                return;
            }

            // Reached only after generation and file writing have succeeded; Launch closes the
            // form if the emulator starts.
            Launch();
        }

        /// <summary>
        /// Pairs with editor_MouseEnter and undoes its highlight and help text.
        /// </summary>
        private void editor_MouseLeave(object sender, EventArgs e)
        {
            // Restore background color
            (sender as ItemEditor).BackColor = this.BackColor;

            // Restore status label
            RestoreStatus();
        }

        /// <summary>
        /// Hovering an editor highlights it and shows its Help text in the status bar.
        /// </summary>
        private void editor_MouseEnter(object sender, EventArgs e)
        {
            // Highlight the background
            var ed = sender as ItemEditor;
            // The highlight uses the system's light control colour.
            ed.BackColor = SystemColors.ControlLight;

            // Show the help string in the status label
            UpdateStatus(ed.Help);
        }

        /// <summary>
        /// Resets the background of every editor when the pointer leaves the tab control, whether
        /// or not an editor is still highlighted.
        /// </summary>
        private void tabControl1_MouseLeave(Object sender, EventArgs e)
        {
            // Loop through all editors and restore the background
            foreach (var item in _itemEditors)
            {
                // Each editor is set back to the form's own background colour.
                item.BackColor = this.BackColor;
            }
        }

        /// <summary>
        /// Any setting that has a condition re-evaluates every condition, not only the sender's. A
        /// target is visible when the condition's setting persists to exactly cond.Val; for
        /// example, with Val "True" it shows only while that setting persists as "True". When
        /// several conditions share one target, the last one in the list decides.
        /// </summary>
        private void setting_ValueChanged(Object sender, EventArgs e)
        {
            // Loop through the editor conditions
            foreach (var cond in _conditions)
            {
                // Skip conditions whose target has no editor
                if (_editorsDic.ContainsKey(cond.Target))
                {
                    // Determine the visibility of the target
                    _editorsDic[cond.Target].Visible = _settingsDic[cond.Key].Persist() == cond.Val;
                }
            }
        }

        // Helper method to access the updates webservice and check for a new upgrade
        private static void CheckForUpdates(string folder, string url, string filename)
        {
            // Check for network connection
            if (!NetworkInterface.GetIsNetworkAvailable()) return;

            // Check whether the feature pack has been previously been installed
            var file = Path.Combine(folder, ".update");

            // Nothing is downloaded unless the folder already has a .update file holding the
            // installed version number.
            if (File.Exists(file))
            {
                // Load the installed version number
                var currentVersion = File.ReadAllText(file);

                // Any failure below, such as a network, parse, download or extraction error, is
                // swallowed, and .update is left unchanged.
                try
                {
                    // Connect to the service to check for updates
                    XElement doc;
                    // The manifest is read with DTD processing prohibited and no resolver, so only
                    // the document at the URL itself is loaded.
                    using (var reader = XmlReader.Create(url, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
                    {
                        doc = XElement.Load(reader);
                    }
                    // If either element is missing, Element returns null and .Value throws; the
                    // catch below absorbs the exception.
                    var latestVersion = doc.Element("Version").Value;
                    // Package holds the address to download when the version is newer.
                    var latestPackage = doc.Element("Package").Value;

                    // Compare version numbers
                    if (int.Parse(latestVersion) > int.Parse(currentVersion))
                    {
                        // Download the package to a temp location
                        var packageUrl = new Uri(latestPackage);
                        // The package is downloaded to a fixed name in the temp folder, which
                        // replaces any earlier download with that name.
                        var downloadPath = Path.Combine(Path.GetTempPath(), filename);

                        using (var client = new WebClient())
                        {
                            // The download blocks the worker thread until it completes.
                            client.DownloadFile(packageUrl, downloadPath);
                        }

                        // Expand the downloaded file to the proper location
                        if (File.Exists(downloadPath))
                        {
                            // Every entry is checked before anything is extracted, so a failing
                            // package writes no files.
                            using (var zip = ZipFile.Read(downloadPath))
                            {
                                // Any single entry that resolves outside the folder rejects the
                                // whole package.
                                if (zip.Any(entry => !IsInsideFolder(folder, entry.FileName)))
                                {
                                    // Caught below, so .update keeps the old version and the check
                                    // runs again next time.
                                    throw new InvalidDataException("The update package contains an entry outside of the target folder.");
                                }

                                // Existing files are overwritten without a prompt.
                                zip.ExtractAll(folder, ExtractExistingFileAction.OverwriteSilently);
                            }
                        }

                        // Mark the installed flag as successful
                        File.WriteAllText(file, latestVersion);

                        // Remove the leftover package from the temp folder
                        File.Delete(downloadPath);

                    }
                }
                catch
                {
                    // Pokemon catch
                }
            }
        }

        // Determines whether an archive entry resolves to a location within the given folder
        private static bool IsInsideFolder(string folder, string entryName)
        {
            // The trailing separator stops a sibling folder from matching. For example, with
            // folder C:\A\Assets the entry x\y.png resolves to C:\A\Assets\x\y.png and matches.
            // The entry ..\z resolves to C:\A\z and fails, and C:\A\AssetsX\f also fails.
            var basePath = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // GetFullPath resolves any ".." segments before the comparison is made.
            var targetPath = Path.GetFullPath(Path.Combine(folder, entryName));
            // The prefix comparison ignores case.
            return targetPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Static and shown modally, so the caller waits until the dialog closes.
        /// </summary>
        private static void ShowConfigureDialog()
        {
            // Create dialog
            var dlg = new ConfigureDlg();

            // Show as modal
            dlg.ShowDialog();
        }

        /// <summary>
        /// Starts the emulator with the script path and the ROM path, each in quotes, so paths with
        /// spaces survive. On success the form closes; on failure the UI is restored.
        /// </summary>
        private void Launch()
        {
            // Start fceux
            var fceux = _launcherConfig.PathToFceux;
            // Only one ROM path is passed on the emulator's command line.
            var rom = _launcherConfig.PathToMetroidRom;

            try
            {
                // The quotes keep each path a single argument even when it contains spaces.
                Process.Start(fceux, String.Format("-lua \"{0}\" \"{1}\"", _scriptTargetPath, rom));
            }
            catch (Exception ex)
            {
                // If the process cannot start, its message is shown and the form stays open.
                Shared.ShowMessageBox(string.Format("An error occurred while starting the emulator. The error was:\r\n\r\n{0}", ex.Message), MessageBoxButtons.OK, MessageBoxIcon.Error);
                RestoreStatus();
                buttonLaunch.Enabled = true;
                return;
            }

            // Closing the form on success ends the launcher.
            Close();
        }
        /// <summary>
        /// A null group resets every group; user-preference editors are never reset here.
        /// </summary>
        private void SetEditorsToDefault(string group)
        {
            // Every editor is checked against the group and user-preference tests.
            foreach (var ed in _itemEditors)
            {
                // User-preference editors are excluded.
                if (!ed.UserPref)
                {
                    // Only editors in the given group are reset, or all editors when the group is
                    // null.
                    if (group == null || ed.Group == group)
                    {
                        // Default sets the editor's own value; the setting is updated at the next
                        // commit.
                        ed.Default();
                    }
                }
            }
        }

        /// <summary>
        /// Same filter as SetEditorsToDefault, and it also skips disabled editors; Enabled comes
        /// from ItemInfo in BuildSection.
        /// </summary>
        private void SetEditorsToRandomVals(string group)
        {
            foreach (var ed in _itemEditors)
            {
                // Disabled editors and user-preference editors keep their values.
                if (!ed.UserPref && ed.Enabled)
                {
                    if (group == null || ed.Group == group)
                    {
                        // Randomize sets the editor's own value; the setting is updated at the
                        // next commit.
                        ed.Randomize();
                    }
                }
            }
        }

        // Sets the app status label
        private void UpdateStatus(string newStatus)
        {
            // DoEvents processes pending messages, so the label repaints even while the UI thread
            // goes on to do long work.
            labelMainStatus.Text = newStatus;
            Application.DoEvents();
        }

        // Removes status text from the app
        private void RestoreStatus()
        {
            // An empty label is the idle state.
            labelMainStatus.Text = "";
            Application.DoEvents();
        }

        // Toggles the blind mode of the editors
        private void BlindEditors(bool blind)
        {
            // _itemEditors stays null until the first BuildTabs, so calls made before then do
            // nothing.
            if (_itemEditors != null)
            {
                foreach (var ed in _itemEditors)
                {
                    // User-preference editors are never blinded.
                    if (!ed.UserPref)
                    {
                        ed.MakeBlind(blind);
                    }
                }
            }
        }

        // Applies settings to the editors
        private void ApplySettings(bool flagsOnly)
        {
            // True loads only editors marked IsFlag; false loads every editor, including
            // preferences.
            if (_itemEditors != null)
            {
                var editors = !flagsOnly ? _itemEditors : _itemEditors.Where(e => e.IsFlag);

                foreach (var ed in editors)
                {
                    try
                    {
                        // Each editor loads its own value; an exception affects only that editor,
                        // and the rest still load.
                        ed.LoadSetting();
                    }
                    catch { }
                }
            }
        }

        // Loads settings from the app config
        private void LoadUserSettings()
        {
            // The fixed file name is shared with SaveUserSettings.
            var path = Path.Combine(Shared.UserAppDataPath, "settings22.xml");

            if (File.Exists(path))
            {
                // A malformed file throws here; ApplyRelease's catch then shows the error.
                var doc = XElement.Load(path);

                foreach (var el in doc.Elements())
                {
                    // Each child element's local name is a setting key and its text is the
                    // persisted value.
                    var key = el.Name.LocalName;
                    var value = el.Value;

                    // Elements whose key has no setting in the current mode are skipped.
                    if (_settingsDic.ContainsKey(key))
                    {
                        try
                        {
                            // A value that fails to restore leaves the setting as the factory
                            // created it.
                            _settingsDic[key].Restore(value);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }

            // Runs even when the file is missing, so every editor shows its setting's initial
            // value.
            ApplySettings(false);
        }

        // Writes settings to the user profile
        private void SaveUserSettings()
        {
            // Commit editors first
            CommitEditors();

            // This is the file that LoadUserSettings reads back.
            var path = Path.Combine(Shared.UserAppDataPath, "settings22.xml");
            // The root element is named Settings.
            var doc = new XElement("Settings");

            // Every setting is written, flags and preferences alike, one element per key.
            foreach (var item in _settingsDic)
            {
                var key = item.Key;
                var value = item.Value.Persist();
                // The key becomes the element name, and Persist gives the text.
                doc.Add(new XElement(key, value));
            }

            // Replaces any existing file.
            doc.Save(path);
        }

        // Commit settings from the editors
        public void CommitEditors()
        {
            // Does nothing before the first BuildTabs.
            if (_itemEditors != null)
            {
                foreach (var ed in _itemEditors)
                {
                    // SaveSetting copies the editor's value into its bound setting.
                    ed.SaveSetting();
                }
            }
        }

        // Applies an rando engine configuration to the user interface
        private void ApplyRelease()
        {
            // Rebuilds the UI for the current mode; any failure makes the form visible again and
            // reports the error.
            try
            {
                // Hide the form
                this.Visible = false;

                // Get system config
                int rowHeight;
                // The Graphics object is disposed as soon as the DPI has been read.
                using (var gfx = this.CreateGraphics())
                {
                    // A row is a quarter of the vertical DPI, so 96 DPI gives 24 pixels and 144
                    // DPI gives 36.
                    rowHeight = (int)(gfx.DpiY / 4);
                }

                // Set mode
                _randoEngine.SetMode(_launcherConfig.Mode);

                // Build UI with specific tabs and editors
                BuildTabs(_randoEngine.GetTabs(), rowHeight);

                // Clear condition map
                _conditions.Clear();

                // Bind condition events
                foreach (var cond in _randoEngine.GetConditions())
                {
                    // BuildTabs has just created fresh settings, so handlers go only onto the new
                    // ones; conditions for keys that do not exist are dropped.
                    if (_settingsDic.ContainsKey(cond.Key))
                    {
                        // These are bound before LoadUserSettings, so any ValueChanged raised
                        // while values are restored already updates visibility.
                        _settingsDic[cond.Key].ValueChanged += new EventHandler(setting_ValueChanged);
                        // Only conditions that received a handler are added to the list.
                        _conditions.Add(cond);
                    }
                }

                // Initialize settings
                LoadUserSettings();

                // Show the app again
                this.Visible = true;
            }
            catch (Exception ex)
            {
                // The form is shown again, because it was hidden at the start of the try.
                this.Visible = true;
                // The error message is shown after two line breaks.
                Shared.ShowMessageBox(string.Format("An error occurred while applying this release. The error was:\r\n\r\n{0}", ex.Message), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // Programmatically builds the application user interface
        private void BuildTabs(IEnumerable<TabInfo> tabs, int rowHeight)
        {
            // Clear collections
            _settingsDic.Clear();
            // Both dictionaries and the lists start empty; BuildItemEditor refills them as the
            // tabs are built.
            _editorsDic.Clear();
            _itemEditors = new List<ItemEditor>();
            // Groups are listed in the order they are first seen.
            _itemEditorGroups = new List<string>();

            // Remove existing tabs
            tabControl1.TabPages.Clear();

            // Loop through and create new tabs
            int height = 0;

            // The tab control is sized to its tallest page.
            foreach (var tabInfo in tabs)
            {
                // Create a tab instance
                TabPage tabPage = BuildTabPage(tabControl1, tabInfo, rowHeight);

                // Keeps the largest page height seen so far.
                if (tabPage.Height > height)
                {
                    // Becomes the new tallest height.
                    height = tabPage.Height;
                }

                // Add to tab control
                tabControl1.TabPages.Add(tabPage);
            }

            // For example, a tallest page of 300 gives a tab control of 340, and the button panel
            // starts 16 pixels below it.
            tabControl1.Height = height + 40;
            // The buttons are placed below the resized tab control.
            panelButtons.Top = tabControl1.Bottom + 16;

            // The form is repainted before its height is set.
            this.Refresh();
            // Adds up the stacked parts plus four rows of margin; at 96 DPI that margin is 96
            // pixels.
            this.Height = menuStrip1.Height + tabControl1.Height + panelButtons.Height + statusStrip1.Height + 4 * rowHeight;
        }

        /// <summary>
        /// Stacks the sections from the top with 8-pixel gaps. Sections 100 and 50 high sit at 8
        /// and 116, and the page height becomes 174.
        /// </summary>
        private TabPage BuildTabPage(TabControl parent, TabInfo tabInfo, int rowHeight)
        {
            // Create instance
            var tabPage = new TabPage();
            // The tab label comes from the tab info.
            tabPage.Text = tabInfo.Text;
            // The page takes the tab control's width, which BuildSection uses to size its
            // sections.
            tabPage.Width = parent.Width;
            // Pages get a single-line border.
            tabPage.BorderStyle = BorderStyle.FixedSingle;

            // The first section starts 8 pixels from the top.
            int tempTop = 8;

            // Create sections
            foreach (var sectionInfo in tabInfo.Sections)
            {
                // Create container
                var control = BuildSection(tabPage, sectionInfo, rowHeight);
                // Each section sits at the running offset.
                control.Top = tempTop;

                // Add container to page
                tabPage.Controls.Add(control);

                // Update position
                tempTop += control.Height + 8;
            }

            // The final offset, including the last gap, becomes the page height.
            tabPage.Height = tempTop;

            // The caller adds the page to the tab control.
            return tabPage;
        }

        /// <summary>
        /// A section with text becomes a titled GroupBox; one without becomes a plain Panel with
        /// different margins. Editors sit in a grid of Cols equal columns, and each row is
        /// rowHeight high.
        /// </summary>
        private Control BuildSection(TabPage parent, SectionInfo sectionInfo, int rowHeight)
        {
            // Global settings
            Control control;
            // These margins differ between the two container kinds.
            int top;
            // Pad is both the side margin and the gap between columns.
            int pad;
            // Btm is the extra height added below the last row.
            int btm;

            // A section's text decides which container kind it gets.
            if (sectionInfo.Text != null)
            {
                // Real grouping
                control = new GroupBox() { Text = sectionInfo.Text };
                // The GroupBox is inset 16 on the left and is 40 narrower than the page.
                control.Width = parent.Width - 40;
                // The left margin is 16.
                control.Left = 16;

                // Rows start below the GroupBox title.
                top = 20;
                // Editors are padded 16 pixels on each side.
                pad = 16;
                // Eight pixels are added below the last row.
                btm = 8;
            }
            else
            {
                // Faux grouping
                control = new Panel();
                // The Panel is 8 pixels narrower than the page.
                control.Width = parent.Width - 8;
                // It is flush with the left edge.
                control.Left = 0;

                // Rows start at the very top.
                top = 0;
                pad = 8; // the side padding for each editor
                // A larger bottom margin than the GroupBox uses.
                btm = 16;
            }

            // Base height (row height, depending on items)
            control.Height = rowHeight;

            // Calculated
            int totalPad = pad * (sectionInfo.Cols + 1);
            // On a 688-wide page a GroupBox is 648 wide; with 2 columns the padding totals 48, so
            // each editor is 300 wide at x 16 or 332. A Cols of zero makes this division throw.
            int editWidth = (control.Width - totalPad) / sectionInfo.Cols;

            // Create editors
            foreach (ItemInfo itemInfo in sectionInfo.Items)
            {
                // Create the editor and set its parameters
                var editor = BuildItemEditor(itemInfo);

                // Add to and build a collection of groups
                string group = itemInfo.Group;
                // Each group name is listed once.
                if (group != null && !_itemEditorGroups.Contains(group))
                {
                    // A new group name is appended to the list.
                    _itemEditorGroups.Add(group);
                }

                // Position edit
                editor.Top = top + rowHeight * itemInfo.Row;
                // Column n starts after n editor widths and n+1 pads.
                editor.Left = pad + (editWidth + pad) * itemInfo.Col;
                // Every editor in the section is the same width.
                editor.Width = editWidth;

                // Container
                control.Controls.Add(editor);

                // The container grows to fit the lowest editor.
                if (editor.Bottom > control.Height)
                {
                    // The bottom margin is added after the loop.
                    control.Height = editor.Bottom;
                }

                // Handle initial visibility
                editor.Enabled = itemInfo.Enabled;
            }

            // Add bottom padding
            control.Height += btm;

            // The caller positions the returned control.
            return control;
        }

        /// <summary>
        /// Creates the editor and its setting from the same ItemInfo and registers both under its
        /// key. A duplicate key replaces the earlier entries in both dictionaries, while both
        /// editors stay in _itemEditors.
        /// </summary>
        private ItemEditor BuildItemEditor(ItemInfo itemInfo)
        {
            // Create an instance
            var control = EditorFactory.CreateEditor(itemInfo);

            // Add to collection
            _itemEditors.Add(control);

            // Configure properties
            control.Group = itemInfo.Group;
            // The Help text is what editor_MouseEnter shows in the status bar.
            control.Help = itemInfo.Help;
            // Pref marks a user preference, which defaults, randomize and blinding all skip.
            control.UserPref = itemInfo.Pref;
            // IsFlag decides whether ApplySettings(true) reloads this editor.
            control.IsFlag = itemInfo.Flag;

            // Bind the setting
            IRandoSetting setting = SettingFactory.CreateSetting(itemInfo);
            // The setting is stored before Bind, and both dictionaries share the key.
            _settingsDic[itemInfo.Key] = setting;
            // setting_ValueChanged finds editors by this key.
            _editorsDic[itemInfo.Key] = control;
            // Bind connects the editor to the setting that SaveSetting and LoadSetting work with.
            control.Bind(setting);

            // Configure events
            control.MouseEnter += new EventHandler(editor_MouseEnter);
            // The hover handlers manage the highlight and the help text.
            control.MouseLeave += new EventHandler(editor_MouseLeave);

            // The caller positions the returned editor in its section.
            return control;
        }
    }
}
