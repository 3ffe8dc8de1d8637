/*
 * Reads a room object's position and optional new values from an XML element, finds the object at
 * that position in one room of one area, and overwrites only the values that were supplied.
 */
using FenvoNix.RomEditing.Metroid.Models;
using System;
using System.Globalization;
using System.Xml.Linq;

namespace FenvoNix.RomEditing.Metroid.PatchCommands
{
    public class UpdateRoomObject : IPatchCommand
    {
        public Int32 Area { get; set; }
        public Int32 Room { get; set; }

        public Int32 X { get; set; }
        public Int32 Y { get; set; }

        public Byte? SetX { get; set; }
        public Byte? SetY { get; set; }
        public Byte? SetObj { get; set; }
        public Byte? SetPal { get; set; }

        public void Hydrate(XElement xml)
        {
            // Attributes are read as hexadecimal with no prefix, so "1A" gives 26; a missing
            // required attribute throws here.
            Area = Int32.Parse(xml.Attribute("Area").Value, NumberStyles.HexNumber);
            Room = Int32.Parse(xml.Attribute("Room").Value, NumberStyles.HexNumber);

            X = Int32.Parse(xml.Attribute("X").Value, NumberStyles.HexNumber);
            Y = Int32.Parse(xml.Attribute("Y").Value, NumberStyles.HexNumber);

            // Attributes that are absent leave these properties null, and Execute then leaves the
            // matching values unchanged.
            SetX = ParseByte(xml.Attribute("SetX")?.Value);
            SetY = ParseByte(xml.Attribute("SetY")?.Value);
            SetObj = ParseByte(xml.Attribute("SetObj")?.Value);
            SetPal = ParseByte(xml.Attribute("SetPal")?.Value);
        }

        public void Execute(IRomEditor editor)
        {
            // Finds the object by its current X and Y; the first match wins, and ro is null when
            // nothing sits there.
            RoomObject ro = (editor as MetroidEditor).GetGameAreas()[Area].GetMapRooms()[Room].RoomObjects.Find(o => { return o.X == X && o.Y == Y; });

            if (ro != null)
            {
                if (SetX.HasValue) ro.X = SetX.Value;
                if (SetY.HasValue) ro.Y = SetY.Value;
                if (SetObj.HasValue) ro.Obj = SetObj.Value;
                if (SetPal.HasValue) ro.Pal = SetPal.Value;
            }
        }

        private static Byte? ParseByte(String value)
        {
            // Hex text above FF throws an overflow exception instead of wrapping.
            return value != null ? Byte.Parse(value, NumberStyles.HexNumber) : (Byte?)null;
        }
    }
}
