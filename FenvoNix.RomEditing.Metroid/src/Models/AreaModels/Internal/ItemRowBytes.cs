/*
 * Holds the bytes prepared for one item row and copies them into a ROM byte array at RomAddr.
 */
using System.Collections.Generic;

namespace FenvoNix.RomEditing.Metroid.Models.AreaModels.Internal;

internal class ItemRowBytes
{
    public int RomAddr;
    public int BankAddr;
    public bool IsOverflowRow;
    public List<byte> RowBytes;
    public int Size
    {
        get
        {
            return RowBytes.Count;
        }
    }
    /// <summary>
    /// Copies RowBytes starting at RomAddr, so the caller must make sure they fit in romBytes.
    /// </summary>
    public void WriteBytes(byte[] romBytes)
    {
        for (int i = 0; i < RowBytes.Count; i++)
        {
            romBytes[RomAddr + i] = RowBytes[i];
        }
    }
}
