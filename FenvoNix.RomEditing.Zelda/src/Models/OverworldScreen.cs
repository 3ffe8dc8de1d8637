/*
 * Holds a screen's sixteen column bytes, which are read and set by index 0 to 15.
 */
namespace FenvoNix.RomEditing.Zelda.Models
{
    public class OverworldScreen
    {
        private byte[] _columns = new byte[16];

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
