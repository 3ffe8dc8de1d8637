namespace Z1M1.Games.Zelda.Features.OverworldBuilderModels
{
    /// <summary>
    /// The look of one overworld screen: an outer ring and an inner area, each with a palette
    /// and a terrain.
    /// </summary>
    internal class MapScreen
    {
        public PaletteType OuterPalette { get; set; }
        public TerrainType OuterTerrain { get; set; }
        public bool DesertFloor { get; set; }
        public PaletteType InnerPalette { get; set; }
        public TerrainType InnerTerrain { get; set; }
    }
}
