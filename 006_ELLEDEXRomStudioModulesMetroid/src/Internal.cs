using System;


namespace ELLEDEX.RomStudio.Modules.Metroid
{
    internal static class Internal
    {
        /// <summary>
        /// Copies the three bytes after offset and skips the byte at offset itself; for example,
        /// offset 4 reads bytes 5, 6 and 7 into dest[0..2].
        /// </summary>
        public static void ReadPalette(Int32 offset, Byte[] from, Int32[] dest)
        {
            dest[0] = from[offset + 1];
            dest[1] = from[offset + 2];
            dest[2] = from[offset + 3];
        }

        /// <summary>
        /// Mirror of ReadPalette: the byte at offset is left untouched, and each value keeps only
        /// its low byte through the cast.
        /// </summary>
        public static void WritePalette(Int32 offset, Int32[] from, Byte[] dest)
        {
            dest[offset + 1] = (Byte)from[0];
            dest[offset + 2] = (Byte)from[1];
            dest[offset + 3] = (Byte)from[2];
        }
    }
}
