/*
 * A patch command that moves one enemy in one room. Hydrate reads Area, Room and Num as hex and
 * SetX and SetY as optional hex bytes. Execute indexes the area and room arrays, takes the first
 * enemy whose Num matches and sets only the coordinates that were given.
 */
using System.Globalization;
using System.Xml.Linq;

namespace FenvoNix.RomEditing.Metroid.PatchCommands
{
    public class UpdateRoomEnemy : IPatchCommand
    {
        public int Area { get; set; }
        public int Room { get; set; }
        public int Num { get; set; }
        public byte? SetX { get; set; }
        public byte? SetY { get; set; }

        public void Hydrate(XElement xml)
        {
            Area = int.Parse(xml.Attribute("Area").Value, NumberStyles.HexNumber);
            Room = int.Parse(xml.Attribute("Room").Value, NumberStyles.HexNumber);
            Num = int.Parse(xml.Attribute("Num").Value, NumberStyles.HexNumber);
            SetX = ParseByte(xml.Attribute("SetX")?.Value);
            SetY = ParseByte(xml.Attribute("SetY")?.Value);
        }

        public void Execute(IRomEditor editor)
        {
            var metroidEditor = editor as MetroidEditor;
            var gameArea = metroidEditor.GetGameAreas()[Area];
            var mapRoom = gameArea.GetMapRooms()[Room];
            // If no enemy matches, the room is left unchanged; if several enemies share a number,
            // only the first is moved.
            var roomEnemy = mapRoom.RoomEnemies.Find(o => o.Num == Num);
            if (roomEnemy != null)
            {
                if (SetX != null)
                {
                    // MapRoom.Save packs X and Y into one byte, so values above 0x0F do not read
                    // back the same.
                    roomEnemy.X = SetX.Value;
                }
                if (SetY != null)
                {
                    roomEnemy.Y = SetY.Value;
                }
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
