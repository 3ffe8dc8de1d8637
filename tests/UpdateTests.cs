/*
 * Each test starts from an install folder marked version 1, packs a zip and an XML manifest
 * pointing at it as file addresses, and invokes the update check once. The assertions then read
 * the folder to see which files and which version it left, so no network is involved.
 */
using System;
using System.IO;
using System.Reflection;
using System.Xml.Linq;
using Ionic.Zip;
using Xunit;

namespace LOZMX.Tests
{
    /// <summary>
    /// The launcher's background update, MainForm.CheckForUpdates (private static, reached by
    /// reflection), fed a manifest and package made here as file:// addresses.
    /// </summary>
    public class UpdateTests : IDisposable
    {
        /// <summary>
        /// With throwOnError true, a launcher type that cannot be loaded fails the tests at class
        /// setup.
        /// </summary>
        static readonly MethodInfo CheckForUpdates = Type.GetType("LOZMX.Launcher.MainForm, LOZMX.Launcher", true)
            .GetMethod("CheckForUpdates", BindingFlags.NonPublic | BindingFlags.Static);

        /// <summary>
        /// xUnit makes a new instance per test, so each test gets its own root folder.
        /// </summary>
        readonly string _root = Path.Combine(Path.GetTempPath(), "lozmx-update-" + Guid.NewGuid().ToString("N"));
        readonly string _folder;

        public UpdateTests()
        {
            _folder = Path.Combine(_root, "Flagsets");
            Directory.CreateDirectory(_folder);
            // Installed version 1 is what each manifest's version is compared with.
            File.WriteAllText(Path.Combine(_folder, ".update"), "1");
        }

        public void Dispose()
        {
            Directory.Delete(_root, true);
            // The third argument given to CheckForUpdates is this name, and a file of that name is
            // removed from the temp folder.
            File.Delete(Path.Combine(Path.GetTempPath(), Path.GetFileName(_root) + ".zip"));
        }

        void RunUpdate(int version, params string[] entries)
        {
            var package = Path.Combine(_root, "package.zip");
            using (var zip = new ZipFile())
            {
                foreach (var entry in entries)
                {
                    zip.AddEntry(entry, "data");
                }
                zip.Save(package);
            }
            var manifest = Path.Combine(_root, "update.xml");
            new XElement("Update", new XElement("Version", version), new XElement("Package", new Uri(package).AbsoluteUri)).Save(manifest);

            // Invoke gets null as target because the method is static; arguments are install
            // folder, manifest address and download file name.
            CheckForUpdates.Invoke(null, new object[] { _folder, new Uri(manifest).AbsoluteUri, Path.GetFileName(_root) + ".zip" });
        }

        string Installed(string name) => Path.Combine(_folder, name);

        [Fact]
        public void NewerPackageInstallsFilesAndVersion()
        {
            RunUpdate(2, "a.flagset", "sub/b.flagset");

            Assert.True(File.Exists(Installed("a.flagset")));
            Assert.True(File.Exists(Installed("sub/b.flagset")));
            // A newer version installs every entry, including one in a subfolder, and records 2.
            Assert.Equal("2", File.ReadAllText(Installed(".update")));
        }

        [Fact]
        public void OlderManifestChangesNothing()
        {
            RunUpdate(0, "a.flagset");

            Assert.False(File.Exists(Installed("a.flagset")));
            // Version 0 is below the installed 1, so nothing is written.
            Assert.Equal("1", File.ReadAllText(Installed(".update")));
        }

        [Fact]
        public void EntryLeavingFolderInstallsNothing()
        {
            RunUpdate(2, "a.flagset", "../outside.txt");

            // One entry climbing out of the folder rejects the whole package: even a.flagset,
            // which stays inside, is not installed and the version stays 1.
            Assert.False(File.Exists(Installed("a.flagset")));
            Assert.False(File.Exists(Path.Combine(_root, "outside.txt")));
            Assert.Equal("1", File.ReadAllText(Installed(".update")));
        }
    }
}
