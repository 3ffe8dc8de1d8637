/*
 * Holds one frame record: an attribute byte, a Y radius and an X radius, then drawing bytes ending
 * with 0xff. Load and FromBytes parse it. Save and ToBytes write the same layout back, and GetSize
 * gives its length.
 */
using System.Collections.Generic;

namespace FenvoNix.RomEditing.Metroid.Models.AreaModels;

public class FrameEntry
{
    private byte _attributes;
    private byte _yRadius;
    private byte _xRadius;
    private byte[] _drawingBytes;

    internal void Load(int offset, byte[] bytes)
    {
        _attributes = bytes[offset++];
        _yRadius = bytes[offset++];
        _xRadius = bytes[offset++];
        List<byte> drawbytes = new List<byte>();
        byte curByte;
        // The 0xff terminator is read into the drawing bytes too, so Save and ToBytes write it
        // back.
        do
        {
            curByte = bytes[offset++];
            drawbytes.Add(curByte);
        }
        while (curByte != 0xff);

        _drawingBytes = drawbytes.ToArray();

    }
    internal void Save(int offset, byte[] bytes)
    {
        bytes[offset++] = _attributes;
        bytes[offset++] = _yRadius;
        bytes[offset++] = _xRadius;
        for (int i = 0; i < _drawingBytes.Length; i++)
        {
            bytes[offset++] = _drawingBytes[i];
        }
    }
    public byte Attributes { get => _attributes; set { _attributes = value; } }
    public byte YRadius { get => _yRadius; set { _yRadius = value; } }
    public byte XRadius { get => _xRadius; set { _xRadius = value; } }

    public byte[] ToBytes()
    {
        List<byte> bytes = new List<byte>() { _attributes, _yRadius, _xRadius };
        bytes.AddRange(_drawingBytes);
        return bytes.ToArray();
    }
    public void FromBytes(byte[] bytes)
    {
        Load(0, bytes);
    }

    /// <summary>
    /// Returns the stored array itself, so changing it changes this entry.
    /// </summary>
    public byte[] GetDrawingBytes()
    {
        return _drawingBytes;
    }
    /// <summary>
    /// The array is stored as given. Load stops only at 0xff, so bytes that are meant to be read
    /// back need that terminator.
    /// </summary>
    public void SetDrawingBytes(byte[] bytes)
    {
        _drawingBytes = bytes;
    }

    public int GetSize()
    {
        return 3 + _drawingBytes.Length;
    }
}
