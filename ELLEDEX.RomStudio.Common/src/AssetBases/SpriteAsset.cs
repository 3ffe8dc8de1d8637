/*
 * Base for graphics assets drawn in named color modes. Derived classes supply the mode names, the
 * palette indices for each mode, and a bitmap export with optional colors. The three ColorPurpose
 * labels default to "<undefined>".
 */
using System.Drawing;
using ELLEDEX.RomStudio.Common.Models;

namespace ELLEDEX.RomStudio.Common.AssetBases
{
    public abstract class SpriteAsset : GraphicsAsset
    {
        public string ColorPurpose1 { get; set; } = "<undefined>";
        public string ColorPurpose2 { get; set; } = "<undefined>";
        public string ColorPurpose3 { get; set; } = "<undefined>";

        protected SpriteAsset(int tileCount) : base(tileCount)
        {
        }

        protected SpriteAsset(TileMap tileMap) : base(tileMap)
        {
        }

        public abstract Bitmap Export(Color[]? palette);
        public abstract string[] GetModes();
        public abstract int[] GetModePalette(int mode);

        /// <summary>
        /// Animation frame editing stays off unless a derived class overrides this and gives
        /// EditAnimFrames a body, since the base EditAnimFrames does nothing.
        /// </summary>
        public virtual bool CanEditAnimFrames()
        {
            return false;
        }

        public virtual void EditAnimFrames()
        {
        }
    }
}
