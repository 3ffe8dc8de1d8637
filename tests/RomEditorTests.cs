/*
 * Checks that ROM editors write back only what was edited: a test writes a synthetic image to a
 * temp file, loads it, changes fields, patches into a second file and lists the byte offsets that
 * differ. Another test makes sure an editor refuses to patch a file onto itself and leaves that
 * file as it was.
 */
using System;
using System.IO;
using System.Linq;
using FenvoNix.RomEditing;
using FenvoNix.RomEditing.Metroid;
using FenvoNix.RomEditing.Zelda;
using LOZMX.Stubs;
using Xunit;

namespace LOZMX.Tests
{
    public class RomEditorTests
    {
        [Fact]
        public void ZeldaPatchRomWritesEditedCaveTableAndNothingElse()
        {
            var source = SyntheticRoms.MakeZelda();
            var editor = new ZeldaEditor();
            var patched = LoadEditPatch(editor, source, () =>
            {
                var table = editor.GetCaveItemTables()[3];
                table.Item1 = 0x1B;
                table.Price3 = 0x50;
            });

            // Exactly two offsets may differ, one per edited field, so any other write fails the
            // comparison.
            Assert.Equal(new[] { 99856 + 9, 99856 + 11 + 60 }, Changed(source, patched));
        }

        [Fact]
        public void MetroidPatchRomWritesEditedItemAndPaletteAndNothingElse()
        {
            var source = SyntheticRoms.MakeMetroid();
            var editor = new MetroidEditor();
            var patched = LoadEditPatch(editor, source, () =>
            {
                var areas = editor.GetGameAreas();
                areas[1].GetItemRows()[1].Groups[1].Items[0].Data[0] = 0x03;
                areas[2].GetPaletteData()[14].Bytes[5] = 0x30;
            });

            // One offset comes from the area 1 item byte and one from the area 2 palette byte; no
            // other byte may change.
            Assert.Equal(new[] { 0x8010 + 0x2400 + 15 + 12, 0xC010 + 0x2480 + 36 * 14 + 3 + 5 }, Changed(source, patched));
        }

        [Fact]
        public void PatchRomRefusesSourceAsTarget()
        {
            foreach (var (editor, image) in new (IRomEditor, byte[])[]
            {
                (new ZeldaEditor(), SyntheticRoms.MakeZelda()),
                (new MetroidEditor(), SyntheticRoms.MakeMetroid())
            })
            {
                var path = Path.GetTempFileName();
                try
                {
                    File.WriteAllBytes(path, image);
                    editor.LoadFromRom(path);
                    // The custom patch gives PatchRom something to write, so an unchanged file
                    // shows the refusal came before any write.
                    editor.AddCustomPatch(0x20, 0xAA);

                    Assert.Throws<ArgumentException>(() => editor.PatchRom(path, path));
                    Assert.Equal(image, File.ReadAllBytes(path));
                }
                finally
                {
                    // The temp file is removed even when an assertion fails.
                    File.Delete(path);
                }
            }
        }

        static byte[] LoadEditPatch(IRomEditor editor, byte[] image, Action edit)
        {
            var source = Path.GetTempFileName();
            // The target is a separate path beside the source, because PatchRom onto its own
            // source throws.
            var target = source + ".out";
            try
            {
                File.WriteAllBytes(source, image);
                editor.LoadFromRom(source);
                edit();
                editor.PatchRom(source, target);
                return File.ReadAllBytes(target);
            }
            finally
            {
                File.Delete(source);
                File.Delete(target);
            }
        }

        static int[] Changed(byte[] a, byte[] b)
        {
            // Walks the length of a, so b must be at least as long; offsets come out ascending,
            // matching the expected arrays.
            return Enumerable.Range(0, a.Length).Where(i => a[i] != b[i]).ToArray();
        }
    }
}
