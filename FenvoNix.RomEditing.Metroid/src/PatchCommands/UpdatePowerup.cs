/*
 * A patch command that changes the second data byte of a power-up item in an area's item rows.
 * Execute picks the area by index, then the first row whose Y equals MapRow, the first group whose
 * X equals MapCol, and the first item whose low nibble is 0x02. If SetLoc was given, it is written
 * into that item's Data[1].
 */
using System.Globalization;
using System.Xml.Linq;

namespace FenvoNix.RomEditing.Metroid.PatchCommands
{
    public class UpdatePowerup : IPatchCommand
    {
        public int Area { get; set; }
        public int MapRow { get; set; }
        public int MapCol { get; set; }
        public byte? SetLoc { get; set; }

        public void Hydrate(XElement xml)
        {
            Area = int.Parse(xml.Attribute("Area").Value, NumberStyles.HexNumber);
            MapRow = int.Parse(xml.Attribute("MapRow").Value, NumberStyles.HexNumber);
            MapCol = int.Parse(xml.Attribute("MapCol").Value, NumberStyles.HexNumber);
            SetLoc = ParseByte(xml.Attribute("SetLoc")?.Value);
        }

        public void Execute(IRomEditor editor)
        {
            var metroidEditor = editor as MetroidEditor;
            var gameArea = metroidEditor.GetGameAreas()[Area];
            var itemRow = gameArea.GetItemRows().Find(r => r.Y == MapRow);
            var itemRowGroup = itemRow.Groups.Find(g => g.X == MapCol);
            // Only the first matching item in the group is changed.
            var powerup = itemRowGroup.Items.Find(i => i.BaseType == 0x02);
            if (powerup != null)
            {
                if (SetLoc != null)
                {
                    // Power-up items load two data bytes, so index 1 exists for any item this Find
                    // returns.
                    powerup.Data[1] = SetLoc.Value;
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
