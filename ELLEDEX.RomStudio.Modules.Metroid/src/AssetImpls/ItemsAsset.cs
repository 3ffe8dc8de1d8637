/*
 * Reads and writes the item graphics through the base graphics asset, using a tile map fetched by
 * key; writing emits the same tiles twice, once with the map's own sets and once with set 27.
 */
using ELLEDEX.RomStudio.Common.AssetBases;
using ELLEDEX.RomStudio.Common.Models;
using FenvoNix.RomEditing.Metroid;

namespace ELLEDEX.RomStudio.Modules.Metroid.AssetImpls
{
    public class ItemsAsset : GraphicsAsset
    {
        public ItemsAsset()
            : base(41) { }

        public void ReadTiles(MetroidEditor editor)
        {
            TileMap tileMap = ResourceFactory.GetResource<TileMap>("Items.TileMap");
            base.ReadTiles(tileMap, editor);
        }

        public void WriteTiles(MetroidEditor editor)
        {
            TileMap tileMap = ResourceFactory.GetResource<TileMap>("Items.TileMap");

            // This first write uses the mappings' Set values as fetched.
            base.WriteTiles(tileMap, editor);

            foreach (TileMapping mapping in tileMap.TileMappings)
            {
                // Retargets every mapping to set 27 so the second write puts the same tiles there.
                mapping.Set = 27;
            }

            base.WriteTiles(tileMap, editor);

            foreach (TileMapping mapping in tileMap.TileMappings)
            {
                // Leaves every mapping at set 0 afterwards, whatever it held before the call.
                mapping.Set = 0;
            }
        }
    }
}
