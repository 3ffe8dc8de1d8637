namespace ELLEDEX.RomStudio.Modules.Zelda
{
    internal static class Internal
    {
        /// <summary>
        /// Copies the three colours of a 4-byte palette and skips byte 0, the shared background
        /// colour; from[1..3] go to dest[0..2].
        /// </summary>
        public static void ReadPalette(byte[] from, int[] dest)
        {
            dest[0] = from[1];
            dest[1] = from[2];
            dest[2] = from[3];
        }

        /// <summary>
        /// Mirror of ReadPalette: byte 0 is left untouched.
        /// </summary>
        public static void WritePalette(int[] from, byte[] dest)
        {
            dest[1] = (byte)from[0];
            dest[2] = (byte)from[1];
            dest[3] = (byte)from[2];
        }
    }
}
