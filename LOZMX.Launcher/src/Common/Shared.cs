using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.Serialization;
using MGX.Common;
using LOZMX.Launcher.Models;
using Z1M1.Models;

namespace LOZMX.Common
{
    public static class Shared
    {
        public static string UserAppDataPath { get; } = CreateDataFolder(Environment.SpecialFolder.ApplicationData);
        public static string CommonAppDataPath { get; } = CreateDataFolder(Environment.SpecialFolder.CommonApplicationData);

        public static RNG RNG { get; } = new RNG(Environment.TickCount);

        public static Color ErrorColor { get; } = Color.FromArgb(255, 200, 200);

        private static string LauncherConfigPath
        {
            get { return Path.Combine(UserAppDataPath, "launcher.xml"); }
        }

        private static string GamePrefsPath
        {
            get { return Path.Combine(UserAppDataPath, "gameprefs.xml"); }
        }

        private static string CustomizationsPath
        {
            get { return Path.Combine(UserAppDataPath, "customizations.xml"); }
        }

        // Null until the configure dialog has saved one
        public static LauncherConfig LoadLauncherConfig()
        {
            if (!File.Exists(LauncherConfigPath))
            {
                return null;
            }

            using (var stream = File.OpenRead(LauncherConfigPath))
            {
                return (LauncherConfig)new XmlSerializer(typeof(LauncherConfig)).Deserialize(stream);
            }
        }

        public static void SaveLauncherConfig(LauncherConfig config)
        {
            using (var stream = File.Create(LauncherConfigPath))
            {
                new XmlSerializer(typeof(LauncherConfig)).Serialize(stream, config);
            }
        }

        public static GamePrefs LoadGamePrefs()
        {
            var prefs = new GamePrefs();
            if (File.Exists(GamePrefsPath))
            {
                prefs.Restore(XElement.Load(GamePrefsPath));
            }
            return prefs;
        }

        public static void SaveGamePrefs(GamePrefs prefs)
        {
            prefs.Persist().Save(GamePrefsPath);
        }

        public static DialogResult ShowMessageBox(string text, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, "Legend of Zelda / Metroid Crossover", buttons, icon);
        }

        /// <summary>
        /// Both images must exist and start with the iNES header; the first problem is shown.
        /// </summary>
        public static bool ValidateRomFiles(string zeldaRomPath, string metroidRomPath)
        {
            foreach (var path in new[] { zeldaRomPath, metroidRomPath })
            {
                if (!File.Exists(path) || !File.ReadAllBytes(path).Take(4).SequenceEqual(new byte[] { 0x4E, 0x45, 0x53, 0x1A }))
                {
                    ShowMessageBox(string.Format("The cartridge image \"{0}\" is missing or is not an NES image. Please choose it again under File > Configure.", path), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The games of the mode by initial (ZM, Z or M), "!" when the flagset is blind, a dash,
        /// then the flag bits.
        /// </summary>
        public static string CreateFlagString(BitFlags flags, bool blind, string mode)
        {
            var games = string.Concat(mode.Split('|').Select(g => char.ToUpperInvariant(g[0])));
            return games + (blind ? "!" : "") + "-" + flags.Serialize();
        }

        /// <summary>
        /// Reads the saved customizations: each Customization element (by Key) holds its model,
        /// written by XmlSerializer, and is read back as the model type given for that key.
        /// </summary>
        public static UserCustomizations LoadCustomizations(Dictionary<string, Type> keyToModelType)
        {
            var customizations = new UserCustomizations();

            if (File.Exists(CustomizationsPath))
            {
                foreach (var el in XElement.Load(CustomizationsPath).Elements("Customization"))
                {
                    var key = el.Attribute("Key").Value;
                    if (keyToModelType.TryGetValue(key, out var modelType) && modelType != null)
                    {
                        var model = new XmlSerializer(modelType).Deserialize(el.Elements().First().CreateReader());
                        customizations.GetAllCustomizationData()[key] = (ICustomizationData)model;
                    }
                }
            }

            return customizations;
        }

        /// <summary>
        /// Writes the customizations as LoadCustomizations reads them.
        /// </summary>
        public static void SaveCustomizations(UserCustomizations customizations)
        {
            var xml = new XElement("Customizations");

            foreach (var pair in customizations.GetAllCustomizationData())
            {
                var model = new XDocument();
                using (var writer = model.CreateWriter())
                {
                    new XmlSerializer(pair.Value.GetType()).Serialize(writer, pair.Value);
                }
                xml.Add(new XElement("Customization", new XAttribute("Key", pair.Key), model.Root));
            }

            xml.Save(CustomizationsPath);
        }

        private static string CreateDataFolder(Environment.SpecialFolder folder)
        {
            var path = Path.Combine(Environment.GetFolderPath(folder), "LOZMX");
            Directory.CreateDirectory(path);
            return path;
        }
    }
}
