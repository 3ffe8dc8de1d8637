namespace Z1M1.Games.Zelda.Features.OverworldBuilderModels
{
    /// <summary>
    /// One tile of the full overworld map.
    /// </summary>
    internal class MapTile
    {
    }
}
