/*
 * A patch command that puts a room number into one cell of the global map. Hydrate reads MapRow
 * and MapCol as hex and NewRoom as an optional hex byte. Execute changes the map only when NewRoom
 * was given, and PatchRom writes the map out later.
 */
using System;
using FenvoNix.RomEditing;
using System.Globalization;
using System.Xml.Linq;

namespace FenvoNix.RomEditing.Metroid.PatchCommands
{
    public class ChangeRoom : IPatchCommand
    {
        public int MapRow { get; set; }
        public int MapCol { get; set; }
        public byte? NewRoom { get; set; }

        public void Hydrate(XElement xml)
        {
            // The value is parsed as hex without a 0x prefix, so "1A" gives 26. A missing
            // attribute throws when its Value is read.
            MapRow = int.Parse(xml.Attribute("MapRow").Value, NumberStyles.HexNumber);
            MapCol = int.Parse(xml.Attribute("MapCol").Value, NumberStyles.HexNumber);
            NewRoom = ParseByte(xml.Attribute("NewRoom")?.Value);
        }

        public void Execute(IRomEditor editor)
        {
            if (NewRoom != null)
            {
                var metroidEditor = editor as MetroidEditor;
                metroidEditor.GetGlobalMap().SetScreen(MapRow, MapCol, NewRoom.Value);
            }
        }

        static byte? ParseByte(string value)
        {
            if (value == null)
            {
                return null;
            }
            return byte.Parse(value, NumberStyles.HexNumber);
        }
    }
}
