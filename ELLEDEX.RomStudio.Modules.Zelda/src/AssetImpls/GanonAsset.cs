/*
 * Edits a tiled sprite together with two three-color NES palettes, one for each of the modes "I"
 * and "II". ReadData fills the tile array and both palettes from a ZeldaEditor, and WriteData
 * writes the tiles and then the palettes back. Import takes tiles and colors from a bitmap and
 * copies the matched colors into both modes. Persist and Restore save and load the palettes and
 * the color labels alongside the base data.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Xml.Linq;
using ELLEDEX.RomStudio.Common;
using ELLEDEX.RomStudio.Common.AssetBases;
using ELLEDEX.RomStudio.Common.Models;
using FenvoNix.RomEditing;
using FenvoNix.RomEditing.Zelda;

namespace ELLEDEX.RomStudio.Modules.Zelda.AssetImpls
{
    public class GanonAsset : SpriteAsset
    {
        private Color[] _templatePal;
        private ImportDef _importDef;
        /// <summary>
        /// Holds three palette indices for mode 0. GetModePalette returns this array itself rather
        /// than a copy, so a caller that changes it changes the asset.
        /// </summary>
        public int[] NormalColors { get; set; } = new int[] { 0x16, 0x2c, 0x3c };
        public int[] SecondColors { get; set; } = new int[] { 0x07, 0x17, 0x30 };

        public GanonAsset() : base(ResourceFactory.GetResource<TileMap>("Ganon.TileMap"))
        {
            _templatePal = new Color[] { Color.Black, PaletteColors.DarkGray, PaletteColors.LightGray, PaletteColors.White };
            _importDef = ResourceFactory.GetResource<ImportDef>("Ganon.ImportDef");
        }

        public override string[] GetModes()
        {
            return new[] { "I", "II" };
        }

        public override IRomEditor CreateEditor()
        {
            return new ZeldaEditor();
        }

        public override Size GetTemplateSize()
        {
            return _importDef.GetBitmapSize();
        }

        public override Color[] GetTemplatePalette()
        {
            return _templatePal;
        }

        public override void Import(Bitmap bitmap)
        {
            var tiles = TileDataClient.ImportTiles(_importDef, bitmap, ref _templatePal);
            for (int i = 0; i < tiles.Length; i++)
            {
                if (tiles[i] != null)
                {
                    _tileDataArray[i] = tiles[i];
                }
            }

            // Template slot 0 is left out. Only slots 1 to 3 are matched to NES colors, so each
            // mode gets exactly three entries.
            var nesColors = new[]
            {
                NesPalette.FindMatch(_templatePal[1]),
                NesPalette.FindMatch(_templatePal[2]),
                NesPalette.FindMatch(_templatePal[3])
            };

            ColorPurpose1 = "Tunic / Dark";
            ColorPurpose2 = "Skin / Mid";
            ColorPurpose3 = "Snout / Light";

            // Both modes receive the same imported colors, written into their existing arrays. For
            // example, if slot 2 matches 0x27, both NormalColors[1] and SecondColors[1] become
            // 0x27.
            NormalColors[0] = nesColors[0];
            NormalColors[1] = nesColors[1];
            NormalColors[2] = nesColors[2];

            SecondColors[0] = nesColors[0];
            SecondColors[1] = nesColors[1];
            SecondColors[2] = nesColors[2];
        }

        public override Bitmap Export()
        {
            return _importDef.CreateBitmap(_tileDataArray, _templatePal, false);
        }

        public override Bitmap Export(Color[] palette)
        {
            return _importDef.CreateBitmap(_tileDataArray, palette, true);
        }

        public override void ReadData(IRomEditor editor)
        {
            DoReadTiles(_tileMap, editor);
            // The editor must be a ZeldaEditor, because with any other type the as-cast gives null
            // and ReadRomPalette throws. Each read replaces the arrays with new ones.
            NormalColors = ReadRomPalette(editor as ZeldaEditor, 0);
            SecondColors = ReadRomPalette(editor as ZeldaEditor, 1);
            ColorPurpose1 = "Tunic";
            ColorPurpose2 = "Skin";
            ColorPurpose3 = "Snout";
        }

        public override void WriteData(IRomEditor editor)
        {
            var usedTiles = _importDef.ImportTiles.Select(t => t.Num);
            TileDataClient.ApplyTiles(_tileDataArray, _tileMap.TileMappings.Where(m => usedTiles.Contains(m.Num)), editor);
            WriteRomPalette(editor as ZeldaEditor, 0, NormalColors);
            WriteRomPalette(editor as ZeldaEditor, 1, SecondColors);
        }

        /// <summary>
        /// Mode 0 and mode 1 match the "I" and "II" entries of GetModes, and any other mode returns
        /// null.
        /// </summary>
        public override int[] GetModePalette(int mode)
        {
            if (mode == 0) return NormalColors;
            if (mode == 1) return SecondColors;
            return null;
        }

        public override XElement Persist()
        {
            // Restore reads back these same five element names, so renaming one here needs the
            // same change there.
            var root = base.Persist();
            root.Add(new XElement("NormalColors", IAsset.PersistPalette(NormalColors)));
            root.Add(new XElement("SecondColors", IAsset.PersistPalette(SecondColors)));
            root.Add(new XElement("ColorPurpose1", ColorPurpose1));
            root.Add(new XElement("ColorPurpose2", ColorPurpose2));
            root.Add(new XElement("ColorPurpose3", ColorPurpose3));
            return root;
        }

        public override void Restore(XElement xml)
        {
            base.Restore(xml);
            // Each element must be present, because a missing one makes Element return null and
            // the .Value access throw.
            NormalColors = IAsset.RestorePalette(xml.Element("NormalColors").Value);
            SecondColors = IAsset.RestorePalette(xml.Element("SecondColors").Value);
            base.ColorPurpose1 = xml.Element("ColorPurpose1").Value;
            base.ColorPurpose2 = xml.Element("ColorPurpose2").Value;
            base.ColorPurpose3 = xml.Element("ColorPurpose3").Value;
        }

        /// <summary>
        /// Calls GetGanonPalettes once for each entry and copies the first three values of row
        /// mode. Because mode is only used as an index, values other than 0 and 1 depend on how
        /// many rows that call returns.
        /// </summary>
        public static int[] ReadRomPalette(ZeldaEditor editor, int mode)
        {
            return new[]
            {
                editor.GetGanonPalettes()[mode][0],
                editor.GetGanonPalettes()[mode][1],
                editor.GetGanonPalettes()[mode][2]
            };
        }

        /// <summary>
        /// The (byte) cast keeps only the low eight bits, so 0x130 would be stored as 0x30. Entries
        /// past index 2 in palette are ignored.
        /// </summary>
        public static void WriteRomPalette(ZeldaEditor editor, int mode, int[] palette)
        {
            editor.GetGanonPalettes()[mode][0] = (byte)palette[0];
            editor.GetGanonPalettes()[mode][1] = (byte)palette[1];
            editor.GetGanonPalettes()[mode][2] = (byte)palette[2];
        }
    }
}
