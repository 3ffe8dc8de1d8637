/*
 * Holds a run of 16-byte tiles stored back to back from an address in a ROM byte array; Load
 * copies them in and Save writes them back to the same place.
 */
namespace FenvoNix.RomEditing.Models
{
    public class TileSet
    {
        private int _address;
        private int _numTiles;

        public byte[][] Tiles { get; private set; }

        public TileSet(int address, int numTiles)
        {
            this._address = address;
            this._numTiles = numTiles;

            // Rows stay null until Load fills them, so calling Save first would throw.
            Tiles = new byte[_numTiles][];
        }

        public void Load(byte[] romBytes)
        {
            // Tile t covers address + 16*t onward; with address 0x100, tile 2 is bytes 0x120 to
            // 0x12F.
            int addr = _address;
            for (int t = 0; t < _numTiles; t++)
            {
                Tiles[t] = new byte[16];
                for (int i = 0; i < 16; i++)
                {
                    Tiles[t][i] = romBytes[addr];
                    addr++;
                }
            }
        }

        public void Save(byte[] romBytes)
        {
            int addr = _address;
            for (int t = 0; t < _numTiles; t++)
            {
                for (int i = 0; i < 16; i++)
                {
                    romBytes[addr] = Tiles[t][i];
                    addr++;
                }
            }
        }
    }
}
