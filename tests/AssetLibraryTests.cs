using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using ELLEDEX.RomStudio.Common;
using ELLEDEX.RomStudio.Common.AssetBases;
using ELLEDEX.RomStudio.Common.Models;
using FenvoNix.RomEditing;
using FenvoNix.RomEditing.Zelda;
using LOZMX.Stubs;
using Xunit;

namespace LOZMX.Tests
{
    public class AssetLibraryTests
    {
        // Zelda tile sets start at these offsets; tile n of a set is 16 bytes at start + 16 * n.
        static readonly int[] SetStart = { 0x4DC4, 0x808F, 0xC12B };

        // A graphics asset as the second-generation ones are made: tiles read and written through
        // its tile map. Tile 1 has two places; both are written.
        public class TilesAsset : GraphicsAsset
        {
            public TilesAsset() : base(Hydrate<TileMap>(
                "<TileMap><Tile Num='0' Set='0' Index='3'/><Tile Num='1' Set='2' Index='10'/>" +
                "<Tile Num='1' Set='2' Index='11'/><Tile Num='2' Set='1' Index='0'/></TileMap>"))
            {
            }

            public override void ReadData(IRomEditor editor) => DoReadTiles(_tileMap, editor);
            public override void WriteData(IRomEditor editor) => TileDataClient.ApplyTiles(_tileDataArray, _tileMap, editor);
        }

        [Fact]
        public void GraphicsAsset_ReadSavedLoadedAndWritten_GivesSameTiles()
        {
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            try
            {
                var source = SyntheticRoms.MakeZelda();
                File.WriteAllBytes(Path.Combine(dir, "a.nes"), source);
                var editor = new ZeldaEditor();
                editor.LoadFromRom(Path.Combine(dir, "a.nes"));
                var asset = new TilesAsset { OriginalBy = "Ann", Creator = "Bob" };
                asset.ReadData(editor);

                var type = typeof(TilesAsset);
                new XElement("Asset", new XAttribute("Type", type.FullName + ", " + type.Assembly.GetName().Name),
                    new XAttribute("Name", "Test"), new XAttribute("OriginalBy", asset.OriginalBy),
                    new XAttribute("Creator", asset.Creator), asset.Persist()).Save(Path.Combine(dir, "t.asset"));
                var loaded = AssetLoader.LoadAsset(Path.Combine(dir, "t.asset"));

                Assert.IsType<TilesAsset>(loaded);
                Assert.Equal(asset.Persist().ToString(), loaded.Persist().ToString());
                Assert.Equal("Original by Ann, adapted by Bob", loaded.GetCreditString());

                var other = SyntheticRoms.MakeZelda();
                foreach (var start in SetStart)
                {
                    Array.Clear(other, start, 16 * 12);
                }
                File.WriteAllBytes(Path.Combine(dir, "b.nes"), other);
                var otherEditor = new ZeldaEditor();
                otherEditor.LoadFromRom(Path.Combine(dir, "b.nes"));
                loaded.WriteData(otherEditor);
                otherEditor.PatchRom(Path.Combine(dir, "b.nes"), Path.Combine(dir, "c.nes"));
                var written = File.ReadAllBytes(Path.Combine(dir, "c.nes"));

                Assert.Equal(Tile(source, 0, 3), Tile(written, 0, 3));
                Assert.Equal(Tile(source, 2, 10), Tile(written, 2, 10));
                Assert.Equal(Tile(source, 2, 10), Tile(written, 2, 11));
                Assert.Equal(Tile(source, 1, 0), Tile(written, 1, 0));
                Assert.NotEqual(Tile(source, 2, 10), Tile(other, 2, 11));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void NesPalette_FindsEntryOfPaletteColourAndDarkerShade()
        {
            Assert.Equal(0x16, NesPalette.FindMatch(NesPalette.GetColor(0x16)));
            var c = NesPalette.GetColor(0x2A);
            Assert.Equal(0x2A, NesPalette.FindMatch(c.R + 3, c.G - 4, c.B + 2));
            Assert.Equal(0x0F, NesPalette.FindMatch(Color.Black));
            Assert.Equal(0x06, NesPalette.GetOneDarker(0x16));
            Assert.Equal(0x0F, NesPalette.GetOneDarker(0x06));
        }

        [Fact]
        public void Bitmap_ExportThenImport_GivesSameTiles()
        {
            var def = Hydrate<ImportDef>("<ImportDef Width='16' Height='8'><Tile Num='0' X='0' Y='0'/>" +
                "<Tile Num='1' X='8' Y='0' FlipX='true'/></ImportDef>");
            var tiles = new[]
            {
                new TileData(new byte[] { 15, 15, 15, 15, 15, 15, 15, 15, 0x33, 0x33, 0x33, 0x33, 0x33, 0x33, 0x33, 0x33 }),
                new TileData(Enumerable.Range(1, 16).Select(i => (byte)(i * 37)).ToArray())
            };
            var greys = new[] { Color.Black, Color.FromArgb(85, 85, 85), Color.FromArgb(170, 170, 170), Color.White };
            var file = Path.GetTempFileName() + ".png";
            try
            {
                TileDataClient.ExportTiles(tiles, def, greys, file);

                // The image's own colours, darkest first, become the palette.
                var imported = TileDataClient.ImportTiles(def, file, out var palette);
                Assert.Equal(tiles.Select(t => t.Persist()), imported.Select(t => t.Persist()));
                Assert.Equal(greys.Select(g => g.ToArgb()), palette.Select(p => p.ToArgb()));

                // A palette holding every colour of the image keeps its own numbering.
                var reversed = Enumerable.Reverse(greys).ToArray();
                using (var bitmap = new Bitmap(file))
                {
                    imported = TileDataClient.ImportTiles(def, bitmap, ref reversed);
                }
                tiles[0].SwapColors(0, 3);
                tiles[0].SwapColors(1, 2);
                Assert.Equal(tiles[0].Persist(), imported[0].Persist());
                Assert.Equal(Color.White.ToArgb(), reversed[0].ToArgb());
            }
            finally
            {
                File.Delete(file);
            }
        }

        static T Hydrate<T>(string xml) where T : IResourceModel, new()
        {
            var model = new T();
            model.Hydrate(XElement.Parse(xml));
            return model;
        }

        static byte[] Tile(byte[] image, int set, int index)
        {
            return image.Skip(SetStart[set] + 16 * index).Take(16).ToArray();
        }
    }
}
