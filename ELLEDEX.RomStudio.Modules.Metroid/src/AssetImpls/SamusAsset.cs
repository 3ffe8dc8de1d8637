/*
 * Holds the editable data for one Samus graphics asset: its tiles, four three-entry colour sets,
 * three colour labels, and a Suitless flag. The Suitless flag picks which tile map resource the
 * tile methods go through and which palette slots the colour methods use, so it must be set before
 * any read or write. ReadTiles/ReadColors load from the editor and WriteTiles/WriteColors push
 * back through the same choices. Persist and Restore move the same fields to and from XML in
 * matching element names. The static helpers do the palette work, with writes spread over five
 * game areas through a palette map resource.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using FenvoNix.RomEditing.Metroid;
using ELLEDEX.RomStudio.Common;
using ELLEDEX.RomStudio.Common.AssetBases;
using ELLEDEX.RomStudio.Common.Models;
using ELLEDEX.RomStudio.Modules.Metroid.Models;

namespace ELLEDEX.RomStudio.Modules.Metroid.AssetImpls
{
    public class SamusAsset : GraphicsAsset
    {
        /// <summary>
        /// Each colour set holds three entries; ReadColors and WriteColors use mode 0 for this one,
        /// 1 for NormalMslColors, 2 for VariaColors and 3 for VariaMslColors.
        /// </summary>
        public int[] NormalColors { get; set; } = { 0, 16, 32 };
        public int[] NormalMslColors { get; set; } = { 0, 16, 32 };
        public int[] VariaColors { get; set; } = { 0, 16, 32 };
        public int[] VariaMslColors { get; set; } = { 0, 16, 32 };
        public string ColorPurpose1 { get; set; } = "<undefined>";
        public string ColorPurpose2 { get; set; } = "<undefined>";
        public string ColorPurpose3 { get; set; } = "<undefined>";


        public SamusAsset()
            : base(72)
        {
        }


        public bool Suitless { get; set; }


        /// <summary>
        /// The slot entries of each frame of the "Samus.AnimFrames" resource, in its order.
        /// </summary>
        public List<List<AnimFrameEntry>> AnimFrames { get; } =
            ResourceFactory.GetListResource<AnimFrame>("Samus.AnimFrames").Select(f => f.Slots).ToList();


        /// <summary>
        /// The asset's tile that the current tile map places at the frame's tile number, or null
        /// when the map places none there.
        /// </summary>
        public TileData GetTileForFrameSlotTile(byte tile)
        {
            // The map is fetched again on every call, so flipping Suitless changes lookups
            // immediately.
            var tiles = ResourceFactory.GetResource<TileMap>(
                this.Suitless ? "Samus.TileMap.Suitless" : "Samus.TileMap.Suited");
            // The first mapping whose Index equals the frame's tile wins if several share it; Num
            // then indexes the asset's tile data.
            var mapping = tiles.TileMappings.FirstOrDefault(m => m.Index == tile);
            return mapping == null ? null : _tileDataArray[mapping.Num];
        }


        public void ReadTiles(MetroidEditor editor)
        {
            var tiles = ResourceFactory.GetResource<TileMap>(
                this.Suitless ? "Samus.TileMap.Suitless" : "Samus.TileMap.Suited");
            // Tiles read under one Suitless value and written under the other go through different
            // maps.
            base.ReadTiles(tiles, editor);
        }


        public void WriteTiles(MetroidEditor editor)
        {
            var tiles = ResourceFactory.GetResource<TileMap>(
                this.Suitless ? "Samus.TileMap.Suitless" : "Samus.TileMap.Suited");
            base.WriteTiles(tiles, editor);
        }


        public void ReadColors(MetroidEditor editor)
        {
            // All four reads take from the same area palette, so they share result[0] when suited.
            NormalColors = ReadRomPalette(editor, Suitless, 0);
            NormalMslColors = ReadRomPalette(editor, Suitless, 1);
            VariaColors = ReadRomPalette(editor, Suitless, 2);
            VariaMslColors = ReadRomPalette(editor, Suitless, 3);
        }


        public void WriteColors(MetroidEditor editor)
        {
            // Only mode 0 also rewrites the init and fade entries, so NormalColors is written
            // first.
            WriteRomPalette(editor, Suitless, 0, NormalColors);
            WriteRomPalette(editor, Suitless, 1, NormalMslColors);
            WriteRomPalette(editor, Suitless, 2, VariaColors);
            WriteRomPalette(editor, Suitless, 3, VariaMslColors);
        }


        public override XElement Persist()
        {
            var root = base.Persist();

            root.Add(new XElement("Suitless", this.Suitless));
            root.Add(new XElement("NormalColors", PersistPalette(NormalColors)));
            root.Add(new XElement("NormalMslColors", PersistPalette(NormalMslColors)));
            root.Add(new XElement("VariaColors", PersistPalette(VariaColors)));
            root.Add(new XElement("VariaMslColors", PersistPalette(VariaMslColors)));
            root.Add(new XElement("ColorPurpose1", ColorPurpose1));
            root.Add(new XElement("ColorPurpose2", ColorPurpose2));
            root.Add(new XElement("ColorPurpose3", ColorPurpose3));

            return root;
        }


        public override void Restore(XElement xml)
        {
            try
            {
                // Fields are restored in the order Persist wrote them; an exception from any step
                // stops restoring without propagating, keeping values already set.
                base.Restore(xml);
                this.Suitless = bool.Parse(xml.Element("Suitless").Value);
                NormalColors = RestorePalette(xml.Element("NormalColors").Value);
                NormalMslColors = RestorePalette(xml.Element("NormalMslColors").Value);
                VariaColors = RestorePalette(xml.Element("VariaColors").Value);
                VariaMslColors = RestorePalette(xml.Element("VariaMslColors").Value);
                ColorPurpose1 = xml.Element("ColorPurpose1").Value;
                ColorPurpose2 = xml.Element("ColorPurpose2").Value;
                ColorPurpose3 = xml.Element("ColorPurpose3").Value;
            }
            catch
            {
            }
        }


        #region Static utilities

        public static int[] ReadRomPalette(MetroidEditor editor, bool suitless, int mode)
        {
            var result = new int[3];
            // Reads use the first game area only, while writes cover five areas.
            var area = editor.GetGameAreas()[0]; //just pick any
            var areaPalette = area.GetPaletteData();

            if (!suitless)
            {
                // Suited: entry 0 comes from byte 17 of palette 0 for every mode; entries 1 and 2
                // come from bytes 0 and 1 of palette 1, 3, 2 or 4 for modes 0 to 3. Any other mode
                // leaves them 0.
                result[0] = areaPalette[0].Bytes[17];

                if (mode == 0)
                {
                    result[1] = areaPalette[1].Bytes[0];
                    result[2] = areaPalette[1].Bytes[1];
                }
                if(mode ==1)
                {
                    result[1] = areaPalette[3].Bytes[0];
                    result[2] = areaPalette[3].Bytes[1];
                }
                if (mode == 2)
                {
                    result[1] = areaPalette[2].Bytes[0];
                    result[2] = areaPalette[2].Bytes[1];
                }
                if (mode == 3)
                {
                    result[1] = areaPalette[4].Bytes[0];
                    result[2] = areaPalette[4].Bytes[1];
                }
            }
            else
            {
                // Suitless: mode picks palette 11 + mode, e.g. mode 2 reads bytes 1 to 3 of
                // palette 13.
                result[0] = areaPalette[11 + mode].Bytes[1];
                result[1] = areaPalette[11 + mode].Bytes[2];
                result[2] = areaPalette[11 + mode].Bytes[3];
            }
            
            return result;
        }


        public static void WriteRomPalette(MetroidEditor editor, bool suitless, int mode, int[] palette)
        {
            // The map turns an area index and a name such as "init", "fade2" or "suited3" into a
            // palette index within that area.
            var mapper = ResourceFactory.GetResource<PaletteMap>("PaletteMap");

            //global palette refresh        
            for (int i = 0; i < 5; i++)
            {
                var areaPalette = editor.GetGameAreas()[i].GetPaletteData();
                var mapping = mapper.GetMapping(i);

                //init and fades
                if (mode == 0)
                {
                    //init
                    var pmapping = mapping["init"];
                    // Bytes 17 to 19 of the init palette take all three entries; the (byte) cast
                    // keeps only the low eight bits of each value.
                    areaPalette[pmapping].Bytes[17] = (byte)palette[0];
                    areaPalette[pmapping].Bytes[18] = (byte)palette[1];
                    areaPalette[pmapping].Bytes[19] = (byte)palette[2];

                    //fades
                    var palette1 = CreateDarkerPalette(palette);
                    var palette2 = CreateDarkerPalette(palette1);
                    var palette3 = CreateDarkerPalette(palette2);

                    pmapping = mapping["fade1"];
                    // The fades run darkest first: fade1 gets three steps darker, fade2 two, fade3
                    // one and fade4 the unchanged colours.
                    areaPalette[pmapping].Bytes[0] = (byte)palette3[0];
                    areaPalette[pmapping].Bytes[1] = (byte)palette3[1];
                    areaPalette[pmapping].Bytes[2] = (byte)palette3[2];

                    pmapping = mapping["fade2"];
                    areaPalette[pmapping].Bytes[0] = (byte)palette2[0];
                    areaPalette[pmapping].Bytes[1] = (byte)palette2[1];
                    areaPalette[pmapping].Bytes[2] = (byte)palette2[2];

                    pmapping = mapping["fade3"];
                    areaPalette[pmapping].Bytes[0] = (byte)palette1[0];
                    areaPalette[pmapping].Bytes[1] = (byte)palette1[1];
                    areaPalette[pmapping].Bytes[2] = (byte)palette1[2];

                    pmapping = mapping["fade4"];
                    areaPalette[pmapping].Bytes[0] = (byte)palette[0];
                    areaPalette[pmapping].Bytes[1] = (byte)palette[1];
                    areaPalette[pmapping].Bytes[2] = (byte)palette[2];

                }
                
                // This runs for every mode, after the mode 0 block, so mode 0 writes both the
                // init/fade palettes and its suited or unsuited slot.
                if (!suitless)
                {
                    // Mode is offset by one in the name, e.g. mode 2 writes "suited3"; only
                    // entries 1 and 2 go into bytes 0 and 1.
                    var pmapping = mapping["suited" + (mode + 1)];
                    areaPalette[pmapping].Bytes[0] = (byte)palette[1];
                    areaPalette[pmapping].Bytes[1] = (byte)palette[2];
                }
                else
                {
                    // Suitless slots take all three entries in bytes 1 to 3, the same bytes
                    // ReadRomPalette reads back.
                    var pmapping = mapping["unsuited" + (mode + 1)];
                    areaPalette[pmapping].Bytes[1] = (byte)palette[0];
                    areaPalette[pmapping].Bytes[2] = (byte)palette[1];
                    areaPalette[pmapping].Bytes[3] = (byte)palette[2];
                }
            }
        }


        private static int[] CreateDarkerPalette(int[] pal)
        {
            // Only the first three entries are darkened; a shorter array throws.
            return new[]
                       {
                            NesPalette.GetOneDarker(pal[0]),
                            NesPalette.GetOneDarker(pal[1]),
                            NesPalette.GetOneDarker(pal[2])
                       };
        }

        #endregion
    }
}
