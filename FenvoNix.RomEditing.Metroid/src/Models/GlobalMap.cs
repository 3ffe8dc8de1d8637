/*
 * Stores a 32×32 grid of one-byte room numbers indexed row first; coordinates outside 0–31 throw
 * IndexOutOfRangeException.
 */
namespace FenvoNix.RomEditing.Metroid.Models
{
    public class GlobalMap
    {
        byte[,] _screens;

        public GlobalMap()
        {
            _screens = new byte[0x20, 0x20];
        }

        public byte GetScreen(int y, int x)
        {
            return _screens[y, x];
        }

        public void SetScreen(int y, int x, byte num)
        {
            _screens[y, x] = num;
        }
    }
}
