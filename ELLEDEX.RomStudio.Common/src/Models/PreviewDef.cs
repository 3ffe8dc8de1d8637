using System.Drawing;

namespace ELLEDEX.RomStudio.Common.Models
{
    /// <summary>
    /// The picture of an asset shown before it is chosen, laid out like an import definition
    /// (a tile may appear several times).
    /// </summary>
    public class PreviewDef : ImportDef
    {
        public Bitmap CreatePreview(TileData[] tiles, Color[] palette, bool transparent)
        {
            return CreateBitmap(tiles, palette, transparent);
        }
    }
}
