/*
 * Checks the graphics-asset library end to end on temporary files. A boss asset is read from a
 * synthetic Zelda image, saved to an asset file and loaded back. It is then written into a blank
 * image, patched out to a third file and read again, with each stage compared through the asset's
 * persisted text. A second test checks palette lookups, and a third exports two tiles to a PNG and
 * imports them back under two palette rules. Hydrate builds a model from inline XML, and Load
 * builds an editor from an image file.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using ELLEDEX.RomStudio;
using ELLEDEX.RomStudio.Common;
using ELLEDEX.RomStudio.Common.Models;
using ELLEDEX.RomStudio.Modules.Zelda.AssetImpls;
using FenvoNix.RomEditing;
using FenvoNix.RomEditing.Zelda;
using LOZMX.Stubs;
using Xunit;

namespace LOZMX.Tests
{
    public class AssetLibraryTests
    {
        [Fact]
        public void GraphicsAsset_ReadSavedLoadedAndWritten_GivesSameTiles()
        {
            // A fresh folder named by a new GUID keeps runs apart, and the finally block deletes
            // it with everything written into it.
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            try
            {
                File.WriteAllBytes(Path.Combine(dir, "a.nes"), SyntheticRoms.MakeZelda());
                // A zero-filled image receives the loaded asset, so anything read back from its
                // patched copy came from the asset.
                File.WriteAllBytes(Path.Combine(dir, "b.nes"), new byte[0x20010]);
                var asset = new BossesAsset { Name = "Test", OriginalBy = "Ann", Creator = "Bob" };
                asset.ReadData(Load(Path.Combine(dir, "a.nes")));
                AssetClient.SaveAsset(Path.Combine(dir, "t.asset"), asset);
                var loaded = AssetLoader.LoadAsset(Path.Combine(dir, "t.asset"));

                Assert.IsType<BossesAsset>(loaded);
                // Persist() output is compared as strings, so the loaded asset must match the
                // saved one in everything Persist writes.
                Assert.Equal(asset.Persist().ToString(), loaded.Persist().ToString());
                // The expected credit names both the original author and the creator, so the
                // loader must keep both fields.
                Assert.Equal("Original by Ann, adapted by Bob", loaded.GetCreditString());

                var other = Load(Path.Combine(dir, "b.nes"));
                loaded.WriteData(other);
                // The patched result goes to a new file, c.nes, which a fresh editor then loads.
                other.PatchRom(Path.Combine(dir, "b.nes"), Path.Combine(dir, "c.nes"));
                var back = new BossesAsset();
                back.ReadData(Load(Path.Combine(dir, "c.nes")));
                Assert.Equal(asset.Persist().ToString(), back.Persist().ToString());

                // Tiles of another count, as an image import sets them, are all swapped
                var tiles = asset.GetTileData().Concat(new[] { new TileData(Enumerable.Repeat((byte)255, 8).Concat(new byte[8]).ToArray()) }).ToArray();
                // The appended tile holds eight bytes of 255 then eight zero bytes. Its persisted
                // form is taken before the swap, so the assertion shows that SwapColors reached a
                // tile beyond those read from the image.
                var added = tiles.Last().Persist();
                asset.SetTileData(tiles);
                asset.SwapColors(1, 2);
                Assert.NotEqual(added, asset.GetTileData().Last().Persist());
            }
            finally
            {
                // The recursive delete removes the images and the asset file together.
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void NesPalette_FindsEntryOfPaletteColourAndDarkerShade()
        {
            // A colour taken straight from the palette must map back to its own index.
            Assert.Equal(0x16, NesPalette.FindMatch(NesPalette.GetColor(0x16)));
            var c = NesPalette.GetColor(0x2A);
            // Offsets of a few units per channel must still land on the same entry, so FindMatch
            // is expected to pick the nearest entry rather than need an exact match.
            Assert.Equal(0x2A, NesPalette.FindMatch(c.R + 3, c.G - 4, c.B + 2));
            Assert.Equal(0x0F, NesPalette.FindMatch(Color.Black));
            // The expected darker shades are 0x16 to 0x06, then 0x06 to 0x0F, which is the entry
            // that Color.Black matches above.
            Assert.Equal(0x06, NesPalette.GetOneDarker(0x16));
            Assert.Equal(0x0F, NesPalette.GetOneDarker(0x06));
        }

        [Fact]
        public void Bitmap_ExportThenImport_GivesSameTiles()
        {
            // Two tiles sit side by side in a 16 by 8 image: tile 0 at x 0 and tile 1 at x 8.
            var def = Hydrate<ImportDef>("<ImportDef Width='16' Height='8'><Tile Num='0' X='0' Y='0'/>" +
                "<Tile Num='1' X='8' Y='0'/></ImportDef>");
            // Tile 1's bytes are i times 37 cut to a byte, for i from 1 to 16. For example, i = 7
            // gives 259, which the cast wraps to 3.
            var tiles = new[]
            {
                new TileData(new byte[] { 15, 15, 15, 15, 15, 15, 15, 15, 0x33, 0x33, 0x33, 0x33, 0x33, 0x33, 0x33, 0x33 }),
                new TileData(Enumerable.Range(1, 16).Select(i => (byte)(i * 37)).ToArray())
            };
            // Four greys run from darkest to lightest, one per colour index, so a darkest-first
            // import gives them back in this order.
            var greys = new[] { Color.Black, Color.FromArgb(85, 85, 85), Color.FromArgb(170, 170, 170), Color.White };
            var file = Path.GetTempFileName() + ".png";
            try
            {
                TileDataClient.ExportTiles(tiles, def, greys, file);

                // The image's own colours, darkest first, become the palette.
                var imported = TileDataClient.ImportTiles(def, file, out var palette);
                Assert.Equal(tiles.Select(t => t.Persist()), imported.Select(t => t.Persist()));
                // Colours are compared by ToArgb, because Color equality also compares names, and
                // Color.Black would not equal FromArgb(0, 0, 0).
                Assert.Equal(greys.Select(g => g.ToArgb()), palette.Select(p => p.ToArgb()));

                // A palette holding every colour of the image keeps its own numbering.
                var reversed = Enumerable.Reverse(greys).ToArray();
                using (var bitmap = new Bitmap(file))
                {
                    // Passing a palette by ref makes the import map pixels to that palette's
                    // indices. With white at index 0, a pixel exported as index 0 comes back as 3,
                    // and index 1 comes back as 2.
                    imported = TileDataClient.ImportTiles(def, bitmap, ref reversed);
                }
                // Reversing four entries maps 0 to 3 and 1 to 2, so the expected tile is the
                // original with those two swaps.
                tiles[0].SwapColors(0, 3);
                tiles[0].SwapColors(1, 2);
                Assert.Equal(tiles[0].Persist(), imported[0].Persist());
                // The ref palette keeps its own order after the import, with white still first.
                Assert.Equal(Color.White.ToArgb(), reversed[0].ToArgb());
            }
            finally
            {
                File.Delete(file);
            }
        }

        static T Hydrate<T>(string xml) where T : IResourceModel, new()
        {
            // The new() constraint lets the model be built empty before Hydrate fills it from the
            // parsed element.
            var model = new T();
            model.Hydrate(XElement.Parse(xml));
            return model;
        }

        static IRomEditor Load(string file)
        {
            // Each call makes its own ZeldaEditor, so no editor state carries from one image to
            // the next.
            var editor = new ZeldaEditor();
            editor.LoadFromRom(file);
            return editor;
        }
    }
}
