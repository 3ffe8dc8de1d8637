/*
 * Twelve column indices for one screen; any index x outside 0 to 11 throws.
 */
namespace FenvoNix.RomEditing.Zelda.Models
{
    public class DungeonScreen
    {
        private byte[] _columns = new byte[12];

        public byte GetColumnAt(int x)
        {
            return _columns[x];
        }

        public void SetColumnAt(int x, byte num)
        {
            _columns[x] = num;
        }
    }
}
