/*
 * Moves the overworld graphics between this asset and a ZeldaEditor's ROM data through the base
 * class's tile methods.
 */
using ELLEDEX.RomStudio.Common.AssetBases;
using ELLEDEX.RomStudio.Common.Models;
using FenvoNix.RomEditing.Zelda;

namespace ELLEDEX.RomStudio.Modules.Zelda.AssetImpls {
    public class OverworldAsset : GraphicsAsset {
        public OverworldAsset() : base(130) { /* Nothing needed */ }

        public void ReadTiles(ZeldaEditor editor) {
            // Reading and writing both load the Overworld.TileMap resource, so a write puts the
            // tiles back where the read found them.
            var assetTiles = ResourceFactory.GetResource<TileMap>("Overworld.TileMap");
            ReadTiles(assetTiles, editor);
        }

        public void WriteTiles(ZeldaEditor editor) {
            var assetTiles = ResourceFactory.GetResource<TileMap>("Overworld.TileMap");
            WriteTiles(assetTiles, editor);
        }
    }
}
