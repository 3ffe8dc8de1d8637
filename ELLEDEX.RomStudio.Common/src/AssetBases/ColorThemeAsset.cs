/*
 * Keeps a fixed number of palettes, each starting as three zeroed ints. Persist writes them as a
 * Data element with one Palette child per palette, and Restore reads Palette children back in
 * document order.
 */
using System.Xml.Linq;

namespace ELLEDEX.RomStudio.Common.AssetBases
{
    public abstract class ColorThemeAsset : IAsset
    {
        protected int[][]? _palettes;

        protected ColorThemeAsset(int paletteCount)
        {
            _palettes = new int[paletteCount][];

            for (int i=0; i<paletteCount; i++)
            {
                _palettes[i] = new int[3];
            }
        }

        public int[][]? Palettes { get { return _palettes; } }

        public override XElement Persist()
        {
            var element = new XElement("Data");

            foreach(var p in _palettes!)
            {
                var pe = new XElement("Palette");
                pe.Value = IAsset.PersistPalette(p);
                element.Add(pe);
            }

            return element;
        }

        public override void Restore(XElement xml)
        {
            int i = 0;

            foreach(var n in xml.Elements("Palette"))
            {
                // The Nth Palette element replaces palette N. Fewer elements leave the later
                // palettes unchanged. More elements than the constructor's count index past the
                // array and throw.
                _palettes![i] = IAsset.RestorePalette(n.Value);
                i++;
            }
        }
    }
}
