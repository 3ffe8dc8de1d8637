using System.Drawing;

namespace ELLEDEX.RomStudio.Common
{
    /// <summary>
    /// The 64 colours of the NES. A colour number holds the hue in its low four bits and the
    /// brightness level (0 to 3) in bits 4 and 5; 0x0F is the black the games use.
    /// </summary>
    public static class NesPalette
    {
        private static readonly int[] _rgb =
        {
            0x545454, 0x001E74, 0x081090, 0x300088, 0x440064, 0x5C0030, 0x540400, 0x3C1800,
            0x202A00, 0x083A00, 0x004000, 0x003C00, 0x00323C, 0x000000, 0x000000, 0x000000,
            0x989698, 0x084CC4, 0x3032EC, 0x5C1EE4, 0x8814B0, 0xA01464, 0x982220, 0x783C00,
            0x545A00, 0x287200, 0x087C00, 0x007628, 0x006678, 0x000000, 0x000000, 0x000000,
            0xECEEEC, 0x4C9AEC, 0x787CEC, 0xB062EC, 0xE454EC, 0xEC58B4, 0xEC6A64, 0xD48820,
            0xA0AA00, 0x74C400, 0x4CD020, 0x38CC6C, 0x38B4CC, 0x3C3C3C, 0x000000, 0x000000,
            0xECEEEC, 0xA8CCEC, 0xBCBCEC, 0xD4B2EC, 0xECAEEC, 0xECAED4, 0xECB4B0, 0xE4C490,
            0xCCD278, 0xB4DE78, 0xA8E290, 0x98E2B4, 0xA0D6E4, 0xA0A2A0, 0x000000, 0x000000
        };

        public static Color GetColor(int index)
        {
            return Color.FromArgb(255, Color.FromArgb(_rgb[index]));
        }

        /// <summary>
        /// The same hue one brightness level down; the darkest level gives black (0x0F).
        /// </summary>
        public static int GetOneDarker(int colorIndex)
        {
            return colorIndex < 0x10 ? 0x0F : colorIndex - 0x10;
        }

        public static int FindMatch(Color c)
        {
            return FindMatch(c.R, c.G, c.B);
        }

        /// <summary>
        /// The nearest colour by squared RGB distance; of equal ones the lowest number wins, except
        /// that black is 0x0F, where the search starts.
        /// </summary>
        public static int FindMatch(int r, int g, int b)
        {
            int best = 0x0F;
            int bestDistance = Distance(best, r, g, b);

            for (int i = 0; i < _rgb.Length; i++)
            {
                int d = Distance(i, r, g, b);
                if (d < bestDistance)
                {
                    best = i;
                    bestDistance = d;
                }
            }

            return best;
        }

        private static int Distance(int index, int r, int g, int b)
        {
            var c = GetColor(index);
            return (c.R - r) * (c.R - r) + (c.G - g) * (c.G - g) + (c.B - b) * (c.B - b);
        }
    }
}
