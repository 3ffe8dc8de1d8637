/*
 * Holds six palette slots and moves them between the asset and the ROM's overworld data. ReadData
 * and WriteData use the same mapping: slots 0 to 3 pair with BgrPalette0 to BgrPalette3, and slots
 * 4 and 5 pair with SprPalette1 and SprPalette2. Keeping the two lists identical is what makes a
 * read followed by a write round-trip.
 */
using ELLEDEX.RomStudio.Common.AssetBases;
using FenvoNix.RomEditing;
using FenvoNix.RomEditing.Zelda;
using FenvoNix.RomEditing.Zelda.Models;

namespace ELLEDEX.RomStudio.Modules.Zelda.AssetImpls
{
    public class OverworldColorTheme : ColorThemeAsset
    {
        /// <summary>
        /// Passes 6 to the base, matching the six slots that ReadData and WriteData index.
        /// </summary>
        public OverworldColorTheme() : base(6)
        {
        }

        public override IRomEditor CreateEditor()
        {
            return new ZeldaEditor();
        }

        public override void ReadData(IRomEditor editor)
        {
            // The editor must be a ZeldaEditor, because otherwise the cast gives null and this
            // line throws.
            var data = (editor as ZeldaEditor).GetOverworldData();

            Internal.ReadPalette(data.BgrPalette0, _palettes[0]);
            Internal.ReadPalette(data.BgrPalette1, _palettes[1]);
            Internal.ReadPalette(data.BgrPalette2, _palettes[2]);
            Internal.ReadPalette(data.BgrPalette3, _palettes[3]);
            Internal.ReadPalette(data.SprPalette1, _palettes[4]);
            Internal.ReadPalette(data.SprPalette2, _palettes[5]);
        }

        public override void WriteData(IRomEditor editor)
        {
            var data = (editor as ZeldaEditor).GetOverworldData();

            Internal.WritePalette(_palettes[0], data.BgrPalette0);
            Internal.WritePalette(_palettes[1], data.BgrPalette1);
            Internal.WritePalette(_palettes[2], data.BgrPalette2);
            Internal.WritePalette(_palettes[3], data.BgrPalette3);
            Internal.WritePalette(_palettes[4], data.SprPalette1);
            Internal.WritePalette(_palettes[5], data.SprPalette2);
        }
    }
}
