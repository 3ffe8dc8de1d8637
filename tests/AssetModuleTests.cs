/*
 * Checks that assets of the two game modules survive a write into an image and a read back from a
 * patched copy. It also checks that each module's resource factory returns one shared model per
 * name. RoundTrip holds the file handling: it writes the synthetic image to a temp file, loads it
 * into one editor and runs the write callback. It then patches a copy and hands the read callback
 * a second editor loaded from that copy. Tiles reduces an asset to its persisted tile strings, so
 * two assets can be compared.
 */
using System.IO;
using System.Linq;
using ELLEDEX.RomStudio.Common.AssetBases;
using ELLEDEX.RomStudio.Common.Models;
using FenvoNix.RomEditing;
using FenvoNix.RomEditing.Metroid;
using FenvoNix.RomEditing.Zelda;
using LOZMX.Stubs;
using Xunit;
using MetroidAssets = ELLEDEX.RomStudio.Modules.Metroid.AssetImpls;
using MetroidResources = ELLEDEX.RomStudio.Modules.Metroid.ResourceFactory;
using ZeldaAssets = ELLEDEX.RomStudio.Modules.Zelda.AssetImpls;
using ZeldaResources = ELLEDEX.RomStudio.Modules.Zelda.ResourceFactory;

namespace LOZMX.Tests
{
    public class AssetModuleTests
    {
        [Fact]
        public void GanonAssetWrittenIntoZeldaImageReadsBackChanged()
        {
            var ganon = new ZeldaAssets.GanonAsset();
            var back = new ZeldaAssets.GanonAsset();
            // Two separate editors are passed, so the read side sees only what PatchRom wrote and
            // no state left in the first editor.
            RoundTrip(SyntheticRoms.MakeZelda(), new ZeldaEditor(), new ZeldaEditor(), editor =>
            {
                ganon.ReadData(editor);
                ganon.SwapColors(1, 2);
                // Both tiles and colours are changed before writing, so the checks below cover
                // both parts of the asset.
                ganon.SecondColors = new[] { 0x07, 0x17, 0x38 };
                ganon.WriteData(editor);
            }, back.ReadData);

            Assert.Equal(new[] { 0x07, 0x17, 0x38 }, back.SecondColors);
            Assert.Equal(Tiles(ganon), Tiles(back));
        }

        [Fact]
        public void SamusAssetWrittenIntoMetroidImageReadsBackChanged()
        {
            var samus = new MetroidAssets.SamusAsset();
            var back = new MetroidAssets.SamusAsset();
            RoundTrip(SyntheticRoms.MakeMetroid(), new MetroidEditor(), new MetroidEditor(), editor =>
            {
                // The callback receives the IRomEditor interface, but the Samus methods take a
                // MetroidEditor, hence the cast.
                var metroid = (MetroidEditor)editor;
                samus.ReadTiles(metroid);
                samus.SwapColors(1, 3);
                samus.NormalColors = new[] { 0x0F, 0x16, 0x27 };
                // Tiles and colours are written by separate calls, and the read side needs both to
                // see both changes.
                samus.WriteTiles(metroid);
                samus.WriteColors(metroid);
            }, editor =>
            {
                back.ReadTiles((MetroidEditor)editor);
                back.ReadColors((MetroidEditor)editor);
            });

            Assert.Equal(new[] { 0x0F, 0x16, 0x27 }, back.NormalColors);
            Assert.Equal(Tiles(samus), Tiles(back));
        }

        [Fact]
        public void ResourceFactoriesHandOutOneModelPerName()
        {
            var metroidMap = MetroidResources.GetResource<TileMap>("Bosses.TileMap");
            var zeldaMap = ZeldaResources.GetResource<TileMap>("Bosses.TileMap");

            Assert.NotNull(metroidMap);
            Assert.NotNull(zeldaMap);
            // Assert.Same checks reference identity, so a second lookup of the same name must
            // return the cached instance, not an equal copy.
            Assert.Same(metroidMap, MetroidResources.GetResource<TileMap>("Bosses.TileMap"));
            Assert.Same(zeldaMap, ZeldaResources.GetResource<TileMap>("Bosses.TileMap"));
        }

        static string[] Tiles(GraphicsAsset asset)
        {
            return asset.GetTileData().Select(t => t.Persist()).ToArray();
        }

        // Loads the image, lets write change it, patches a copy and reads the copy with a new editor.
        static void RoundTrip(byte[] image, IRomEditor editor, IRomEditor copyEditor, System.Action<IRomEditor> write, System.Action<IRomEditor> read)
        {
            var source = Path.GetTempFileName();
            // The target path is derived from the source so both can be removed in finally.
            // File.Delete does not throw for a missing file, so cleanup also works when a callback
            // throws before the target exists.
            var target = source + ".out";
            try
            {
                File.WriteAllBytes(source, image);
                editor.LoadFromRom(source);
                write(editor);
                // The edits go to target, and the second editor reads only that file.
                editor.PatchRom(source, target);
                copyEditor.LoadFromRom(target);
                read(copyEditor);
            }
            finally
            {
                File.Delete(source);
                File.Delete(target);
            }
        }
    }
}
