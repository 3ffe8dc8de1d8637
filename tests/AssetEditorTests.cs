using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ELLEDEX.RomStudio.Common;
using FenvoNix.RomEditing.Zelda;
using LOZMX.Stubs;
using Xunit;
using Step = System.Tuple<System.Func<System.Windows.Forms.Form, bool>, System.Action<System.Windows.Forms.Form>>;

namespace LOZMX.Tests
{
    public class AssetEditorTests
    {
        // Each editor form as the user works it: it opens on a named asset, Import from ROM on a
        // synthetic image, Save; the saved file loads back as the asset the form holds.
        [Theory]
        [InlineData("Metroid.EditorImpls.ItemsEditor", "Metroid.AssetImpls.ItemsAsset")]
        [InlineData("Metroid.EditorImpls.SamusEditor", "Metroid.AssetImpls.SamusAsset")]
        [InlineData("Metroid.AreaColorThemeEditor", "Metroid.AssetImpls.NorfairColorTheme")]
        [InlineData("Zelda.EditorImpls.ItemsEditor", "Zelda.AssetImpls.ItemsAsset")]
        [InlineData("Zelda.EditorImpls.LinkEditor", "Zelda.AssetImpls.LinkAsset")]
        [InlineData("Zelda.OverworldColorThemeEditor", "Zelda.AssetImpls.OverworldColorTheme")]
        public void Editor_ImportFromImageThenSave_LoadsBackEqual(string editorName, string assetName)
        {
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            var editor = (Form)Activator.CreateInstance(TypeOf(editorName));
            try
            {
                var image = Path.Combine(dir, "image.nes");
                var saved = Path.Combine(dir, "saved.asset");
                File.WriteAllBytes(image, editorName.StartsWith("Zelda") ? ZeldaWithPalettes() : SyntheticRoms.MakeMetroid());
                var asset = (IAsset)Activator.CreateInstance(TypeOf(assetName));
                asset.Name = "Test";
                asset.Creator = "Tess";

                var messages = Drive(() => ((IEditor)editor).ShowEditor(asset),
                    Click(editor, "buttonImportFromRom"), FileAnswer(image),
                    Click(editor, "buttonSave"), FileAnswer("/proc/saved.asset"),
                    Click(editor, "buttonSave"), FileAnswer(saved),
                    On(editor, f => f.Close()));

                // A folder that takes no new file is refused with a message, then saving elsewhere works
                Assert.Equal(new[] { "Error", "Result" }, messages);
                var loaded = AssetLoader.LoadAsset(saved);
                Assert.IsType(asset.GetType(), loaded);
                Assert.Equal(new[] { "Test", "Tess" }, new[] { loaded.Name, loaded.Creator });
                Assert.Equal(asset.Persist().ToString(), loaded.Persist().ToString());
                Assert.NotEqual(((IAsset)Activator.CreateInstance(asset.GetType())).Persist().ToString(), loaded.Persist().ToString());
            }
            finally
            {
                editor.Dispose();
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void DungeonColorTheme_ReadsTheLevelChosenInTheDialog()
        {
            var file = Path.GetTempFileName();
            try
            {
                File.WriteAllBytes(file, ZeldaWithPalettes());
                var zelda = new ZeldaEditor();
                zelda.LoadFromRom(file);
                var theme = new ELLEDEX.RomStudio.Modules.Zelda.AssetImpls.DungeonColorTheme();

                Drive(() => theme.ReadData(zelda), On<ELLEDEX.RomStudio.Modules.Zelda.AskForDungeonDlg>(f =>
                    f.Controls.OfType<Button>().Single(b => b.Text == "Level 3").PerformClick()));

                var level = zelda.GetDungeonData()[2];
                Assert.Equal(Colors(level.BgrPalette0), theme.Palettes[0]);
                Assert.Equal(Colors(level.SprPalette2), theme.Palettes[5]);
                Assert.Equal(Colors(level.FadePalettes[8]), theme.Palettes[6]);
                Assert.NotEqual(Colors(zelda.GetDungeonData()[0].BgrPalette0), theme.Palettes[0]);
            }
            finally
            {
                File.Delete(file);
            }
        }

        // The synthetic Zelda image with colours in the palettes of the overworld and of each
        // dungeon level (whose fade palettes too), different for each.
        static byte[] ZeldaWithPalettes()
        {
            var bytes = SyntheticRoms.MakeZelda();
            for (var level = 0; level < 10; level++)
            {
                for (var i = 0; i < 217; i++)
                {
                    if (i < 32 || (level > 0 && i >= 121))
                    {
                        bytes[0x19313 + 0xFC * level + i] = (byte)((7 * level + i) & 0x3F);
                    }
                }
            }
            return bytes;
        }

        static int[] Colors(byte[] palette) => palette.Skip(1).Select(b => (int)b).ToArray();

        static Type TypeOf(string name)
        {
            var module = name.Split('.')[0];
            return Type.GetType("ELLEDEX.RomStudio.Modules." + name + ", ELLEDEX.RomStudio.Modules." + module, true);
        }

        static Step On(Form form, Action<Form> act) => Tuple.Create<Func<Form, bool>, Action<Form>>(f => f == form, act);

        static Step On<T>(Action<Form> act) => Tuple.Create<Func<Form, bool>, Action<Form>>(f => f is T, act);

        static Step Click(Form form, string button) => On(form, f => ((Button)f.Controls.Find(button, true).Single()).PerformClick());

        // Mono's file dialogs are forms whose one editable combo box takes the path.
        static Step FileAnswer(string path) => Tuple.Create<Func<Form, bool>, Action<Form>>(f => f.GetType().Name == "DialogForm", f =>
        {
            f.Controls.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            ((Button)f.AcceptButton).PerformClick();
        });

        // Runs show (which opens a modal window) and, from a timer, does each step once its window
        // is the topmost (a modal window disables the others) and no earlier step on that window is
        // still running (a click that opened a dialog goes on after the dialog closes); message
        // boxes are closed and their captions returned. After 30 seconds the windows are closed and
        // the steps left fail the test.
        static List<string> Drive(Action show, params Step[] steps)
        {
            var messages = new List<string>();
            var closed = new HashSet<Form>();
            var busy = new HashSet<Form>();
            var queue = new Queue<Step>(steps);
            var clock = Stopwatch.StartNew();
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    var top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Enabled && !closed.Contains(f));
                    if (top == null)
                    {
                        return;
                    }
                    if (top.GetType().Name == "MessageBoxForm" || clock.Elapsed.TotalSeconds > 30)
                    {
                        closed.Add(top);
                        messages.Add(top.Text);
                        top.BeginInvoke((Action)top.Close);
                    }
                    else if (queue.Count > 0 && !busy.Contains(top) && queue.Peek().Item1(top))
                    {
                        var act = queue.Dequeue().Item2;
                        busy.Add(top);
                        top.BeginInvoke((Action)(() =>
                        {
                            act(top);
                            busy.Remove(top);
                        }));
                    }
                };
                timer.Start();
                var before = Application.OpenForms.Cast<Form>().ToList();
                show();
                // Dialogs the code leaves undisposed stay among the open forms; a later dialog on
                // another test thread would wait on them.
                foreach (var form in Application.OpenForms.Cast<Form>().Except(before).ToList())
                {
                    form.Dispose();
                }
            }
            Assert.True(queue.Count == 0, "Steps left; messages: " + string.Join("; ", messages));
            return messages;
        }
    }
}
