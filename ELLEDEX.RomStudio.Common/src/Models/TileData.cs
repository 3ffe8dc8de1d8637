using System;
using System.Drawing;
using System.Linq;

namespace ELLEDEX.RomStudio.Common.Models
{
    /// <summary>
    /// One 8x8 tile of colour numbers 0 to 3. In the cartridge image a tile is 16 bytes: one byte
    /// per row for the low bit of each pixel, then one per row for the high bit, the leftmost
    /// pixel in bit 7.
    /// </summary>
    public class TileData
    {
        private byte[] _pixels = new byte[64];

        public TileData()
        {
        }

        public TileData(byte[] tileBytes)
        {
            for (int y = 0; y < 8; y++)
            {
                for (int x = 0; x < 8; x++)
                {
                    this[x, y] = (byte)(((tileBytes[y] >> (7 - x)) & 1) | (((tileBytes[y + 8] >> (7 - x)) & 1) << 1));
                }
            }
        }

        public byte this[int x, int y]
        {
            get { return _pixels[y * 8 + x]; }
            set { _pixels[y * 8 + x] = value; }
        }

        public byte[] ToBytes()
        {
            var bytes = new byte[16];
            for (int y = 0; y < 8; y++)
            {
                for (int x = 0; x < 8; x++)
                {
                    bytes[y] |= (byte)((this[x, y] & 1) << (7 - x));
                    bytes[y + 8] |= (byte)((this[x, y] >> 1) << (7 - x));
                }
            }
            return bytes;
        }

        public void SwapColors(byte c0, byte c1)
        {
            for (int i = 0; i < _pixels.Length; i++)
            {
                if (_pixels[i] == c0)
                {
                    _pixels[i] = c1;
                }
                else if (_pixels[i] == c1)
                {
                    _pixels[i] = c0;
                }
            }
        }

        /// <summary>
        /// The 16 image bytes as 32 hex digits.
        /// </summary>
        public string Persist()
        {
            return string.Concat(ToBytes().Select(b => b.ToString("X2")));
        }

        public void Restore(string data)
        {
            var bytes = new byte[16];
            for (int i = 0; i < 16; i++)
            {
                bytes[i] = Convert.ToByte(data.Substring(i * 2, 2), 16);
            }
            _pixels = new TileData(bytes)._pixels;
        }

        /// <summary>
        /// With transparent set, colour 0 is left out, so what lies beneath shows through.
        /// </summary>
        public Bitmap ToBitmap(Color[] palette, bool transparent)
        {
            var bitmap = new Bitmap(8, 8);
            Draw(bitmap, 0, 0, palette, transparent);
            return bitmap;
        }

        internal void Draw(Bitmap bitmap, int left, int top, Color[] palette, bool transparent)
        {
            for (int y = 0; y < 8; y++)
            {
                for (int x = 0; x < 8; x++)
                {
                    if (this[x, y] != 0 || !transparent)
                    {
                        bitmap.SetPixel(left + x, top + y, palette[this[x, y]]);
                    }
                }
            }
        }
    }
}
