/*
 * Moves the item graphics between this asset and a ZeldaEditor's ROM data through the base class's
 * tile methods.
 */
using FenvoNix.RomEditing.Zelda;
using ELLEDEX.RomStudio.Common.AssetBases;
using ELLEDEX.RomStudio.Common.Models;

namespace ELLEDEX.RomStudio.Modules.Zelda.AssetImpls {
    public class ItemsAsset : GraphicsAsset {
        public ItemsAsset() : base(76) { /* Nothing needed */ }

        public void ReadTiles(ZeldaEditor editor) {
            // Both directions load the same Items.TileMap resource, so they cover the same tiles.
            var assetTiles = ResourceFactory.GetResource<TileMap>("Items.TileMap");
            ReadTiles(assetTiles, editor);
        }

        public void WriteTiles(ZeldaEditor editor) {
            var assetTiles = ResourceFactory.GetResource<TileMap>("Items.TileMap");
            WriteTiles(assetTiles, editor);
        }
    }
}
