/*
 * Declares ROM editing operations: loading a ROM file, header and tile set access, byte patches at
 * offsets, and writing a patched ROM from one file to another.
 */
using FenvoNix.RomEditing.Models;

namespace FenvoNix.RomEditing
{
    public interface IRomEditor
    {
        void LoadFromRom(string filename);
        byte[] HeaderBytes { get; set; }
        TileSet[] GetTileSets();
        void AddCustomPatch(int offset, params byte[] data);
        void PatchRom(string fromFilename, string toFilename);
    }
}
