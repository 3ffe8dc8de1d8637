/*
 * Keeps Link's graphics tiles and three three-entry palettes (normal, blue ring, red ring) in step
 * with a ZeldaEditor's ROM data, and saves them to XML with three free-text color notes. Tiles go
 * through the Link.TileMap resource and the base class. Colors go through the static
 * ReadRomPalette and WriteRomPalette, which ReadColors and WriteColors call with modes 0, 1 and 2.
 * Persist and Restore use the same element names, so every element Persist writes must be present
 * when Restore runs.
 */
using FenvoNix.RomEditing.Zelda;
using ELLEDEX.RomStudio.Common.AssetBases;
using ELLEDEX.RomStudio.Common.Models;
using System.Xml.Linq;

namespace ELLEDEX.RomStudio.Modules.Zelda.AssetImpls {
    public class LinkAsset : GraphicsAsset {
        /// <summary>
        /// Each palette is ordered as ReadRomPalette fills it: index 0 is the tunic color for its
        /// mode, and indexes 1 and 2 come from the overworld sprite palette.
        /// </summary>
        public int[] NormalColors { get; set; } = new []{ 0x20, 0x10, 0x00 };
        public int[] BlueRingColors { get; set; } = new[] { 0x20, 0x10, 0x00 };
        public int[] RedRingColors { get; set; } = new[] { 0x20, 0x10, 0x00 };
        /// <summary>
        /// The ROM read and write methods never touch these three strings; they exist only in the
        /// persisted XML.
        /// </summary>
        public string ColorPurpose1 { get; set; } = "";
        public string ColorPurpose2 { get; set; } = "";
        public string ColorPurpose3 { get; set; } = "";

        public LinkAsset() : base(40) { /* Nothing needed */ }

        public void ReadTiles(ZeldaEditor editor) {
            var assetTiles = ResourceFactory.GetResource<TileMap>("Link.TileMap");
            ReadTiles(assetTiles, editor);
        }

        public void WriteTiles(ZeldaEditor editor) {
            var assetTiles = ResourceFactory.GetResource<TileMap>("Link.TileMap");
            WriteTiles(assetTiles, editor);
        }

        public void ReadColors(ZeldaEditor editor) {
            NormalColors = ReadRomPalette(editor, 0);
            BlueRingColors = ReadRomPalette(editor, 1);
            RedRingColors = ReadRomPalette(editor, 2);
        }

        public void WriteColors(ZeldaEditor editor) {
            WriteRomPalette(editor, 0, NormalColors);
            WriteRomPalette(editor, 1, BlueRingColors);
            WriteRomPalette(editor, 2, RedRingColors);
        }

        public override XElement Persist() {
            var xml = base.Persist();
            xml.Add(new XElement("NormalColors", PersistPalette(NormalColors)));
            xml.Add(new XElement("BlueRingColors", PersistPalette(BlueRingColors)));
            xml.Add(new XElement("RedRingColors", PersistPalette(RedRingColors)));
            xml.Add(new XElement("ColorPurpose1", ColorPurpose1));
            xml.Add(new XElement("ColorPurpose2", ColorPurpose2));
            xml.Add(new XElement("ColorPurpose3", ColorPurpose3));
            return xml;
        }

        public override void Restore(XElement xml) {
            base.Restore(xml);
            // If any of the six elements is missing, Element returns null and reading Value
            // throws, so XML without these elements cannot be restored.
            NormalColors = RestorePalette(xml.Element("NormalColors").Value);
            BlueRingColors = RestorePalette(xml.Element("BlueRingColors").Value);
            RedRingColors = RestorePalette(xml.Element("RedRingColors").Value);
            ColorPurpose1 = xml.Element("ColorPurpose1").Value;
            ColorPurpose2 = xml.Element("ColorPurpose2").Value;
            ColorPurpose3 = xml.Element("ColorPurpose3").Value;
        }

        /// <summary>
        /// Indexes 1 and 2 are read from the overworld palette for every mode, so the blue and red
        /// ring palettes read back the same two entries as the normal one.
        /// </summary>
        public static int[] ReadRomPalette(ZeldaEditor editor, int mode) {
            return new int[] {
                editor.GetMiscData().GetTunicColors()[mode],
                editor.GetOverworldData().SprPalette0[2],
                editor.GetOverworldData().SprPalette0[3],
            };
        }

        public static void WriteRomPalette(ZeldaEditor editor, int mode, int[] palette) {
            // The cast keeps only the low eight bits, so 0x130 is stored as 0x30. For modes 1 and
            // 2, this tunic entry is the only value written.
            editor.GetMiscData().GetTunicColors()[mode] = (byte)palette[0];
            if (mode == 0) {
                // Link's sprite palettes will be reloaded from ROM soon after a save, so update the actual ROM data
                editor.GetMiscData().GetFilePalettes()[0][0] = (byte)palette[0];
                editor.GetMiscData().GetFilePalettes()[0][1] = (byte)palette[1];
                editor.GetMiscData().GetFilePalettes()[0][2] = (byte)palette[2];
                editor.GetMiscData().GetFilePalettes()[1][0] = (byte)palette[0];
                editor.GetMiscData().GetFilePalettes()[1][1] = (byte)palette[1];
                editor.GetMiscData().GetFilePalettes()[1][2] = (byte)palette[2];
                editor.GetMiscData().GetFilePalettes()[2][0] = (byte)palette[0];
                editor.GetMiscData().GetFilePalettes()[2][1] = (byte)palette[1];
                editor.GetMiscData().GetFilePalettes()[2][2] = (byte)palette[2];

                // Update overworld
                editor.GetOverworldData().SprPalette0[1] = (byte)palette[0];
                // Entry 1 takes the tunic color, while entries 2 and 3 are the ones ReadRomPalette
                // reads, so writing mode 0 and then reading it returns the same three values.
                editor.GetOverworldData().SprPalette0[2] = (byte)palette[1];
                editor.GetOverworldData().SprPalette0[3] = (byte)palette[2];

                // Update dungeons
                foreach (var level in editor.GetDungeonData()) {
                    level.SprPalette0[1] = (byte)palette[0];
                    level.SprPalette0[2] = (byte)palette[1];
                    level.SprPalette0[3] = (byte)palette[2];
                }
            }
        }
    }
}
