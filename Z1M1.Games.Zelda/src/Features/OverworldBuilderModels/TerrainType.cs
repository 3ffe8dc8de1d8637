/*
 * Lists terrain kinds for overworld builder models, starting with None.
 */
namespace Z1M1.Games.Zelda.Features.OverworldBuilderModels
{
    internal enum TerrainType
    {
        None,
        Rocks,
        Bushes,
        Armos,
        Graves,
        Trees,
        Pond,
        Structure
    }
}
