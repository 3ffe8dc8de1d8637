using FenvoNix.RomEditing.Metroid;
using MGX.Common;

namespace Z1M1.Games.Metroid.Customization.Impls
{
    /// <summary>
    /// The eight lines of the ending text, each as long as the original line.
    /// </summary>
    public class GameText : IUserCustomization
    {
        /// <summary>
        /// Image offsets of the eight lines; each line follows a three-byte header after the one
        /// before it.
        /// </summary>
        private static readonly int[] LineOffsets = { 0x3A5A, 0x3A65, 0x3A82, 0x3A9C, 0x3AA5, 0x3AC0, 0x3AD5, 0x3AF0 };

        public string WinMessageLine1 { get; set; }
        public string WinMessageLine2 { get; set; }
        public string WinMessageLine3 { get; set; }
        public string WinMessageLine4 { get; set; }
        public string WinMessageLine5 { get; set; }
        public string WinMessageLine6 { get; set; }
        public string WinMessageLine7 { get; set; }
        public string WinMessageLine8 { get; set; }

        /// <summary>
        /// A missing line is left as it is; a character without a font code is written as a space.
        /// </summary>
        public void Apply(MetroidEditor editor, RNG rng)
        {
            var lines = new[] { WinMessageLine1, WinMessageLine2, WinMessageLine3, WinMessageLine4,
                WinMessageLine5, WinMessageLine6, WinMessageLine7, WinMessageLine8 };

            for (int i = 0; i < lines.Length; i++)
            {
                if (lines[i] == null)
                {
                    continue;
                }

                var bytes = new byte[lines[i].Length];
                for (int j = 0; j < bytes.Length; j++)
                {
                    char c = char.ToUpper(lines[i][j]);
                    bytes[j] = MetroidEditor.CharToByte.ContainsKey(c) ? MetroidEditor.CharToByte[c] : MetroidEditor.CharToByte[' '];
                }
                editor.AddCustomPatch(LineOffsets[i], bytes);
            }
        }
    }
}
