/*
 * Covers flagset files saved and listed back through FlagsetClient, and TileService copying a tile
 * from one editor's tile set into another's, plain or mirrored with colours remapped.
 * FlagsetClient works from a static folder, which each test points at a new empty temp folder
 * before any call.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FenvoNix.RomEditing;
using FenvoNix.RomEditing.Metroid;
using FenvoNix.RomEditing.Zelda;
using LOZMX.Stubs;
using Xunit;
using Z1M1.Common.Clients;
using Z1M1.Common.Models;
using Z1M1.Common.ResourceModels;

namespace LOZMX.Tests
{
    public class SharedPartTests
    {
        private static string NewFolder()
        {
            // A random name gives each test its own empty folder.
            var folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            return folder;
        }

        [Fact]
        public void FlagsetClientListsAndLoadsBackSavedFlagset()
        {
            FlagsetClient.FlagsetsFolder = NewFolder();
            var saved = new FlagsetFile { FlagsetName = "Mine", Description = "Hard one", Difficulty = FlagsetFile.DifficultyLevel.Hard };
            saved.Flags.Add("seed", "12");
            saved.Flags.Add("zelda.start_item", "3");
            FlagsetClient.SaveFlagset(saved, Path.Combine(FlagsetClient.FlagsetsFolder, "mine.flagset"));

            // Single fails unless the saved file is the only one listed, which holds because the
            // folder was just made.
            var listed = Assert.Single(FlagsetClient.GetFlagsetFileInfos());
            Assert.Equal("Mine", listed.FlagsetName);
            // Loading by the listed file name, with getFlags set, must give back the same flag
            // keys and values and the difficulty.
            var loaded = FlagsetClient.LoadFlagsetFile(listed.Filename, getFlags: true);
            Assert.Equal(saved.Flags, loaded.Flags);
            Assert.Equal(FlagsetFile.DifficultyLevel.Hard, loaded.Difficulty);
        }

        [Fact]
        public void FlagsetClientLeavesOtherSchemaVersionsOutOfList()
        {
            FlagsetClient.FlagsetsFolder = NewFolder();
            File.WriteAllText(Path.Combine(FlagsetClient.FlagsetsFolder, "v3.flagset"), "<Flagset Name='A' Desc='' SchemaVer='3'><Flags /></Flagset>");
            File.WriteAllText(Path.Combine(FlagsetClient.FlagsetsFolder, "v1.flagset"), "<Flagset Name='B' Desc=''><Flags /></Flagset>");

            // Neither the version 3 file nor the one lacking SchemaVer may be listed.
            Assert.Empty(FlagsetClient.GetFlagsetFileInfos());
        }

        [Fact]
        public void TileServiceCopiesTileBetweenImagesIntoPatchedImage()
        {
            var folder = NewFolder();
            string zeldaPath = Path.Combine(folder, "z.nes"), metroidPath = Path.Combine(folder, "m.nes"), outPath = Path.Combine(folder, "out.nes");
            File.WriteAllBytes(zeldaPath, SyntheticRoms.MakeZelda());
            File.WriteAllBytes(metroidPath, SyntheticRoms.MakeMetroid());
            var zelda = new ZeldaEditor();
            zelda.LoadFromRom(zeldaPath);
            var metroid = new MetroidEditor();
            metroid.LoadFromRom(metroidPath);
            // The source editor is found by the "M" key, which is the first argument SwapTile
            // gets.
            var service = new TileService(new Dictionary<string, IRomEditor> { { "M", metroid } });

            // Plain copy of Metroid set 1 tile 5 into Zelda set 0 tile 7, as far as the image.
            service.SwapTile("M", "1", 5, zelda, "0", 7, null, null);
            zelda.PatchRom(zeldaPath, outPath);
            var src = metroid.GetTileSets()[1].Tiles[5];
            // A tile is 16 bytes, so tile 7 starts 7 * 16 = 112 bytes past the set's start in the
            // patched file.
            Assert.Equal(src, File.ReadAllBytes(outPath).Skip(0x4DC4 + 7 * 16).Take(16));
            // The source image differs at that spot, so the match above comes from the copy.
            Assert.NotEqual(src, File.ReadAllBytes(zeldaPath).Skip(0x4DC4 + 7 * 16).Take(16));

            // Mirrored both ways with colours 1 and 2 swapped: rows and planes reverse, bits too.
            service.SwapTile("M", "1", 5, zelda, "0", 8, "hv", new[] { 0, 2, 1, 3 });
            // Rev reverses the bits of a byte, e.g. 0x01 gives 0x80 and 0x03 gives 0xC0, mirroring
            // one row left to right.
            byte Rev(byte b) => (byte)Enumerable.Range(0, 8).Sum(i => ((b >> i) & 1) << (7 - i));
            // In the NES two-plane layout a pixel takes its low colour bit from the first 8 bytes
            // and its high bit from the last 8, so swapping planes turns colour 1 into 2 and back
            // while 0 and 3 stay. This reads the editor's tile set, not a patched file.
            Assert.Equal(src.Reverse().Select(Rev), zelda.GetTileSets()[0].Tiles[8]);
        }
    }
}
